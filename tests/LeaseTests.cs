/*
 * Exercises document leases and the list of connected terminals through the shared server fixture.
 * It uses the fixture's own service provider and a second client connected under another terminal
 * id. One test walks a single lease through acquire, refusal, renew, lookup, forced takeover and
 * release. The other test waits for a TerminalDisconnectedEvent before it reads the list again.
 */
using Microsoft.AspNetCore.SignalR;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Services;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Tests.Support;

namespace Shared.Tests;

/// <summary>
/// Terminals working beside each other through the stand-in: document leases (J16) and the list of
/// connected terminals (J28).
/// </summary>
[Collection("Server")]
public class LeaseTests
{
    private static readonly Guid DocumentId = Guid.Parse("00000025-0000-4000-8000-000000000001");
    /// <summary>
    /// This id must match a seeded terminal, because the test expects that terminal's name back in
    /// the disconnect event.
    /// </summary>
    private static readonly Guid PavilionTablet = Guid.Parse("00000005-0000-4000-8000-000000000002");
    private readonly ServerFixture _server;

    public LeaseTests(ServerFixture server)
    {
        _server = server;
        server.Use();
    }

    [Fact]
    public async Task J16_held_lease_refuses_another_terminal_until_force_acquired_and_release_frees_it()
    {
        var leases = _server.Services.GetRequiredService<IDocumentLeaseStore>();
        var otherTerminal = Guid.NewGuid();
        // The second client has its own service provider and its own terminal id, and it is
        // disconnected at the end of the test.
        var (other, otherClient) = await _server.CreateClientAsync(otherTerminal);
        var otherLeases = other.GetRequiredService<IDocumentLeaseStore>();

        var lease = await leases.AcquireAsync(DocumentId, _server.TerminalId, TimeSpan.FromMinutes(1));
        // The refusal arrives as a HubException whose message names the terminal that holds the
        // lease.
        var refused = await Assert.ThrowsAsync<HubException>(() => otherLeases.AcquireAsync(DocumentId, otherTerminal, TimeSpan.FromMinutes(1)));
        // Renewing a 1-minute lease for 30 minutes moves the expiry by about 29 minutes. The
        // assertion allows 28 to 30 minutes to absorb the time between the calls.
        var renewed = await leases.RenewAsync(lease, TimeSpan.FromMinutes(30));
        var found = await otherLeases.FindByDocumentIdAsync(DocumentId);
        // Forcing takes over a lease that is still held, so GetActiveAsync then lists the document
        // under otherTerminal.
        var taken = await otherLeases.ForceAcquireAsync(DocumentId, otherTerminal, TimeSpan.FromMinutes(1));
        var active = await leases.GetActiveAsync();
        var released = await otherLeases.ReleaseAsync(taken);

        Assert.Contains($"leased by terminal {_server.TerminalId}", refused.Message);
        // The lease expires about one minute ahead. The 50-second lower bound leaves room for the
        // time that passes between the calls.
        Assert.InRange(lease.ExpiresAt - DateTime.UtcNow, TimeSpan.FromSeconds(50), TimeSpan.FromMinutes(1));
        Assert.InRange(renewed.ExpiresAt - lease.ExpiresAt, TimeSpan.FromMinutes(28), TimeSpan.FromMinutes(30));
        Assert.Equal((lease.Id, _server.TerminalId), (found!.Id, found.TerminalId));
        Assert.Equal(otherTerminal, Assert.Single(active, l => l.DocumentId == DocumentId).TerminalId);
        Assert.True(released);
        // After the other terminal releases the lease, the first terminal's side also finds no
        // lease for the document.
        Assert.Null(await leases.FindByDocumentIdAsync(DocumentId));
        Assert.DoesNotContain(await leases.GetActiveAsync(), l => l.DocumentId == DocumentId);
        await otherClient.DisconnectAsync();
    }

    [Fact]
    public async Task J28_connected_terminals_list_a_client_until_it_disconnects()
    {
        var hub = _server.Services.GetRequiredService<ApiHubService>();
        // RunContinuationsAsynchronously keeps the awaiting test from resuming inline on the
        // thread that raises the event.
        var disconnected = new TaskCompletionSource<TerminalDisconnectedEvent>(TaskCreationOptions.RunContinuationsAsynchronously);
        _server.Services.GetRequiredService<IEntityEventStore>()
            .RegisterHandler<TerminalDisconnectedEvent>(e => { if (e.Terminal.Id == PavilionTablet) disconnected.TrySetResult(e); });
        var (_, otherClient) = await _server.CreateClientAsync(PavilionTablet);

        var whileConnected = await hub.Hub_GetConnectedTerminalIdsAsync();
        await otherClient.DisconnectAsync();
        // The disconnect is reported asynchronously. The test waits up to 10 seconds for the event
        // before it checks that the tablet has left the list.
        var gone = await disconnected.Task.WaitAsync(TimeSpan.FromSeconds(10));

        Assert.Contains(_server.TerminalId, whileConnected);
        Assert.Contains(PavilionTablet, whileConnected);
        Assert.Equal("Tablet pavilhão 1", gone.Terminal.Name);
        Assert.DoesNotContain(PavilionTablet, await hub.Hub_GetConnectedTerminalIdsAsync());
    }
}
