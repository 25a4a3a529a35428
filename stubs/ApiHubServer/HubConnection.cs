// Stand-in for the warehouse server: one client connection of the hub, framing SignalR's JSON hub
// protocol (records ended by 0x1E) over a WebSocket.
using System.Net.WebSockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json.Nodes;

namespace ApiHubServer;

internal sealed class HubConnection(WebSocket socket, string? terminalId)
{
    const byte RecordSeparator = 0x1E;
    readonly SemaphoreSlim _sendLock = new(1, 1);
    readonly byte[] _buffer = new byte[16 * 1024];
    readonly List<byte> _pending = [];

    /// <summary>The TerminalId query value the client put in its hub URL.</summary>
    public string? TerminalId { get; } = terminalId;

    /// <summary>The next messages from the client, or null once it closed the socket.</summary>
    public async Task<List<JsonObject>?> ReceiveAsync()
    {
        while (true)
        {
            var result = await socket.ReceiveAsync(_buffer, CancellationToken.None);
            if (result.MessageType == WebSocketMessageType.Close)
                return null;
            _pending.AddRange(_buffer.AsSpan(0, result.Count));
            var end = _pending.LastIndexOf(RecordSeparator);
            if (end < 0)
                continue;
            var text = Encoding.UTF8.GetString(CollectionsMarshal.AsSpan(_pending)[..end]);
            _pending.RemoveRange(0, end + 1);
            return [.. text.Split((char)RecordSeparator).Select(record => JsonNode.Parse(record)!.AsObject())];
        }
    }

    public static string Invocation(string target, JsonNode?[] arguments) =>
        new JsonObject { ["type"] = 1, ["target"] = target, ["arguments"] = new JsonArray([.. arguments.Select(a => a?.DeepClone())]) }.ToJsonString();

    public Task SendAsync(JsonObject message) => SendAsync(message.ToJsonString());

    public async Task SendAsync(string message)
    {
        await _sendLock.WaitAsync();
        try
        {
            await SendUnlockedAsync(message);
        }
        finally
        {
            _sendLock.Release();
        }
    }

    /// <summary>Sends the protocol's close message, then closes the socket.</summary>
    public async Task CloseAsync()
    {
        await _sendLock.WaitAsync();
        try
        {
            await SendUnlockedAsync(new JsonObject { ["type"] = 7 }.ToJsonString());
            if (socket.State is WebSocketState.Open or WebSocketState.CloseReceived)
                await socket.CloseOutputAsync(WebSocketCloseStatus.NormalClosure, null, CancellationToken.None);
        }
        catch (Exception) { } // already gone
        finally
        {
            _sendLock.Release();
        }
    }

    async Task SendUnlockedAsync(string message)
    {
        if (socket.State != WebSocketState.Open)
            return;
        try
        {
            await socket.SendAsync(Encoding.UTF8.GetBytes(message + (char)RecordSeparator), WebSocketMessageType.Text, true, CancellationToken.None);
        }
        catch (Exception) { } // a dropped client ends in its receive loop
    }
}
