using ApiHubServer;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using Reporting.Interfaces;
using Shared.Client;
using Shared.Client.Interfaces;
using Shared.Common.Enums;
using Shared.DI.Infrastructure;
using Shared.Interfaces;
using Shared.Services;
using Shared.Ui.Enums;
using Shared.Ui.Interfaces;
using Stubs.ReportManager;

namespace Shared.Tests.Support;

/// <summary>
/// ServiceLocator is static, so every test that uses it (through the composed client) joins this
/// collection and runs alone.
/// </summary>
[CollectionDefinition("Server", DisableParallelization = true)]
public class ServerCollection : ICollectionFixture<ServerFixture>;

/// <summary>
/// The stand-in server on a free loopback port with its seed, and a client composed as an app
/// composes it and connected to it; ServiceLocator points at that client.
/// </summary>
public sealed class ServerFixture : IAsyncLifetime
{
    private WebApplication _server = null!;

    public string Host => "127.0.0.1";
    public int Port { get; private set; }
    public Guid TerminalId { get; } = Guid.NewGuid();
    public IServiceProvider Services { get; private set; } = null!;
    public IApiClient Client => Services.GetRequiredService<IApiClient>();

    /// <summary>The messages the client showed, oldest first.</summary>
    public List<string> Messages => ((RecordingMessageDialogService)Services.GetRequiredService<IMessageDialogService>()).Messages;

    public async Task InitializeAsync()
    {
        _server = await StandInServer.StartAsync("http://127.0.0.1:0");
        Port = new Uri(_server.Urls.First()).Port;
        (Services, _) = await CreateClientAsync(TerminalId);
        ServiceLocator.ServiceProvider = Services;
    }

    public async Task DisposeAsync()
    {
        await Client.DisconnectAsync();
        await _server.DisposeAsync();
    }

    /// <summary>Makes ServiceLocator point at the fixture's client again; tests call it first.</summary>
    public void Use() => ServiceLocator.ServiceProvider = Services;

    /// <summary>
    /// Another app: its own composed client (own event store), initialized for <paramref name="port"/>
    /// (default: the server's) and connected unless <paramref name="connect"/> is false.
    /// ServiceLocator is left pointing at the fixture's client.
    /// </summary>
    public async Task<(IServiceProvider Services, IApiClient Client)> CreateClientAsync(Guid? terminalId = null, bool connect = true, int? port = null)
    {
        var services = new ServiceCollection()
            .AddSharedClient()
            .AddSingleton<IMessageDialogService, RecordingMessageDialogService>()
            .AddSingleton<IUIThreadHelper, InlineUIThreadHelper>()
            .AddSingleton<IReportManager, SpoolReportManager>()
            .AddSingleton<IAppHelperService>(_ => new AppHelperService(ApplicationType.Desktop, isInstalled: false))
            .BuildServiceProvider();
        // InitAsync binds the server's calls to the IApiHubClient that ServiceLocator gives.
        ServiceLocator.ServiceProvider = services;
        var client = services.GetRequiredService<IApiClient>();
        await client.InitAsync(Host, port ?? Port, terminalId);
        if (connect)
            await client.ConnectAsync();
        ServiceLocator.ServiceProvider = Services ?? services;
        return (services, client);
    }
}

public sealed class RecordingMessageDialogService : IMessageDialogService
{
    public List<string> Messages { get; } = [];

    public MessageDialogResult Show(string message, string title, MessageDialogButton button, MessageDialogIcon icon)
    {
        Messages.Add(message);
        return MessageDialogResult.Ok;
    }
}

public sealed class InlineUIThreadHelper : IUIThreadHelper
{
    public Task RunOnUIThreadAsync(Func<Task> action) => action();
}
