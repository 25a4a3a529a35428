/*
 * Declares a client contract that is set up with InitAsync, exposes an IApiHub and an IsConnected
 * flag, and offers async connect, disconnect, reconnect and try-connect calls. Connected and
 * Disconnected events take Func<Task> handlers, so each handler returns a Task.
 */
using Shared.Interfaces;

namespace Shared.Client.Interfaces;

public interface IApiClient
{
    event Func<Task>? Connected;

    event Func<Task>? Disconnected;

    string Domain { get; }

    int Port { get; }

    string Token { get; set; }

    public Guid? TerminalId { get; }

    IApiHub Hub { get; }

    bool IsConnected { get; }

    /// <summary>
    /// The terminal id is optional and defaults to null.
    /// </summary>
    Task InitAsync(string domain, int port, Guid? terminalId = null);

    Task ConnectAsync();

    Task DisconnectAsync();

    Task ReconnectAsync();

    Task<bool> TryConnectAsync();

    void StartReconnectionTask();
}
