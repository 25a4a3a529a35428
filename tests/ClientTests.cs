/*
 * Each test takes services and clients from a shared server fixture, which the constructor
 * activates and whose collected user messages it empties, so message assertions start from an
 * empty list. Event tests subscribe through Next before they act, so the handler is already
 * registered when the server's notification arrives, and each awaited event fails after ten
 * seconds instead of hanging. Connection tests build clients with connect: false so that they can
 * drive ConnectAsync, ReconnectAsync, DisconnectAsync and the background reconnection themselves.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Enums;
using Shared.Client.ViewModels;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Tests.Support;

namespace Shared.Tests;

/// <summary>
/// The composed client against the in-process stand-in server: connect (J1), sign in (J3), records
/// (J4) and live notifications (J5).
/// </summary>
[Collection("Server")]
public class ClientTests
{
    /// <summary>
    /// Upper bound for each event awaited through Next and for the polling loop in the background
    /// reconnection test.
    /// </summary>
    private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
    private readonly ServerFixture _server;

    /// <summary>
    /// Use is called before any service is resolved, and Messages is cleared so that a test sees
    /// only the messages its own actions produce.
    /// </summary>
    public ClientTests(ServerFixture server)
    {
        _server = server;
        server.Use();
        server.Messages.Clear();
    }

    private T Get<T>() where T : notnull => _server.Services.GetRequiredService<T>();

    /// <summary>Completes with the first event of type T that the store raises.</summary>
    private static Task<T> Next<T>(IServiceProvider services)
    {
        // RunContinuationsAsynchronously keeps the awaiting test off the thread that raises the
        // event, and TrySetResult ignores later events of the same type, so the first one decides
        // the result.
        var received = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        services.GetRequiredService<IEntityEventStore>().RegisterHandler<T>(e => received.TrySetResult(e));
        // WaitAsync turns an event that never comes into a TimeoutException after Wait.
        return received.Task.WaitAsync(Wait);
    }

    [Fact]
    public async Task J1_connect_reconnect_and_disconnect_raise_their_events()
    {
        // The client starts unconnected so that both handlers are attached before the first
        // Connected event.
        var (_, client) = await _server.CreateClientAsync(connect: false);
        var events = new List<string>();
        client.Connected += () => { lock (events) events.Add("Connected"); return Task.CompletedTask; };
        client.Disconnected += () => { lock (events) events.Add("Disconnected"); return Task.CompletedTask; };

        await client.ConnectAsync();
        Assert.Equal(["Connected"], events);

        events.Clear();
        await client.ReconnectAsync();
        // A reconnect first drops the connection, so Disconnected comes first and Connected last;
        // only the two ends are checked.
        Assert.Equal("Disconnected", events[0]);
        Assert.Equal("Connected", events[^1]);
        Assert.True(client.IsConnected);

        events.Clear();
        await client.DisconnectAsync();
        Assert.Equal("Disconnected", events[0]);
        Assert.False(client.IsConnected);
    }

    [Fact]
    public async Task J1_try_connect_to_a_port_where_nothing_listens_gives_false()
    {
        // Binding to port 0 lets the system pick a free port, and stopping the listener right away
        // leaves that port with nothing listening on it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var unusedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var (_, client) = await _server.CreateClientAsync(connect: false, port: unusedPort);

        // The refused connection must come back as false, not as an exception.
        Assert.False(await client.TryConnectAsync());
        Assert.False(client.IsConnected);
    }

    [Fact]
    public async Task J1_background_reconnection_connects_again_after_each_drop()
    {
        var (_, client) = await _server.CreateClientAsync(connect: false);
        // Two rounds: each starts the reconnection task, polls every 50 ms until the client
        // connects or Wait runs out, then disconnects so that the next round begins from a dropped
        // connection.
        for (var drop = 0; drop < 2; drop++)
        {
            client.StartReconnectionTask();
            var deadline = DateTime.UtcNow + Wait;
            while (!client.IsConnected)
            {
                Assert.True(DateTime.UtcNow < deadline, $"not reconnected after drop {drop}");
                await Task.Delay(50);
            }
            await client.DisconnectAsync();
        }
    }

    [Fact]
    public async Task J3_backoffice_and_pin_sign_in_close_with_the_user_and_mode()
    {
        // Both sign-ins close the window, so one view model records two closes, in order.
        var closes = new List<(bool Ok, LoginWindowResult Result)>();
        var login = new LoginWindowViewModel();
        login.RequestClose += (ok, result) => closes.Add((ok, result));

        login.Username = "admin";
        // The command argument carries the password for the back-office sign-in and the PIN for
        // the touch sign-in.
        await login.BackofficeLoginCommand.ExecuteAsync("admin");
        await login.TouchLoginCommand.ExecuteAsync("1234");

        // The expected id comes from the server's user lookup, so the test holds no user id of its
        // own.
        var adminId = (await Get<IUserService>().FindByUsernameAsync("admin"))!.Id!.Value;
        Assert.Equal(2, closes.Count);
        Assert.True(closes[0].Ok);
        Assert.Equal((adminId, ApplicationMode.Backoffice), (closes[0].Result.UserId, closes[0].Result.ApplicationMode));
        Assert.True(closes[1].Ok);
        Assert.Equal((adminId, ApplicationMode.Touch), (closes[1].Result.UserId, closes[1].Result.ApplicationMode));
        // Neither successful sign-in showed a message.
        Assert.Empty(_server.Messages);
    }

    [Fact]
    public async Task J3_wrong_password_shows_the_failure_and_empty_user_name_asks_nothing()
    {
        var closed = false;
        var login = new LoginWindowViewModel();
        login.RequestClose += (_, _) => closed = true;

        login.Username = "admin";
        await login.BackofficeLoginCommand.ExecuteAsync("wrong");
        // A name of a single space counts as empty, so this attempt is turned away before any
        // request is sent.
        login.Username = " ";
        await login.BackofficeLoginCommand.ExecuteAsync("admin");

        // Had the empty name reached the server, its null answer would add a second failure.
        Assert.Equal(["Autenticação falhou", "Nome de utilizador inválido ou vazio"], _server.Messages);
        Assert.False(closed);
    }

    [Fact]
    public async Task J4_added_records_come_back_by_id_and_their_created_events_carry_the_new_id()
    {
        // All three subscriptions are made before the adds, so none of the created events can be
        // missed.
        var created = Next<EntityCreatedEvent<Location>>(_server.Services);
        var driverCreated = Next<EntityCreatedEvent<Driver>>(_server.Services);
        var tradeLotCreated = Next<EntityCreatedEvent<TradeLot>>(_server.Services);
        var locations = Get<ILocationService>();

        var added = await locations.AddAsync(new Location { Name = "Armazém J4", Code = "J4", Active = true });
        // The record is read back by the id the server assigned in AddAsync.
        var found = await locations.FindByIdAsync(added.Id!.Value);
        var driver = await Get<IDriverService>().AddAsync(new Driver());
        // The trade lot is created through SaveAsync, not AddAsync, and still raises a created
        // event.
        var tradeLot = await Get<ITradeLotService>().SaveAsync(new TradeLot { Code = "TL-J4" });

        Assert.Equal(("Armazém J4", "J4"), (found.Name, found.Code));
        // Awaiting the same completed task twice gives the same event both times.
        Assert.Equal(("Armazém J4", added.Id), ((await created).Entity.Name, (await created).Entity.Id));
        Assert.NotNull(driver.Id);
        Assert.Equal(driver.Id, (await driverCreated).Entity.Id);
        Assert.Equal(tradeLot!.Id, (await tradeLotCreated).Entity.Id);
    }

    [Fact]
    public async Task J4_egg_grader_product_delete_removes_it_and_raises_its_deleted_event()
    {
        var deleted = Next<EntityDeletedEvent<EggGraderProduct>>(_server.Services);
        var products = Get<IEggGraderProductService>();
        var saved = await products.SaveAsync(new EggGraderProduct());

        Assert.True(await products.DeleteAsync(saved));
        Assert.Equal(saved.Id, (await deleted).Entity.Id);
        // The product must be gone from the full list as well as announced as deleted.
        Assert.DoesNotContain(await products.GetAllAsync(), p => p.Id == saved.Id);
    }

    [Fact]
    public async Task J4_document_filter_narrows_documents_and_users_come_by_page()
    {
        var documents = Get<IDocumentService>();
        var users = Get<IUserService>();

        var all = await documents.GetAllAsync();
        // The last document's type is the filter, so the count comparison below needs at least one
        // document of another type in the data.
        var type = all[^1].DocumentTypeId;
        var ofType = await documents.GetAllAsync(filter: new DocumentFilter { DocumentTypeId = type });
        var allUsers = await users.GetAllAsync();
        // Page 2 with a page size of 2 must hold the third and fourth users in GetAllAsync order,
        // and TotalCount must give the full user count.
        var page = await users.GetPaginatedAsync(2, 2);

        Assert.NotEmpty(ofType);
        Assert.True(all.Count > ofType.Count);
        Assert.All(ofType, d => Assert.Equal(type, d.DocumentTypeId));
        Assert.Equal((2, allUsers.Count), (page.PageNumber, page.TotalCount));
        Assert.NotEmpty(page.Items);
        Assert.Equal(allUsers.Skip(2).Take(2).Select(u => u.Id), page.Items.Select(u => u.Id));
    }

    [Fact]
    public async Task J5_another_clients_add_and_generic_update_reach_this_client_as_typed_events()
    {
        // The handlers sit on this fixture's store while the changes come from a second client, so
        // both events must travel through the server.
        var created = Next<EntityCreatedEvent<Carrier>>(_server.Services);
        var updated = Next<EntityUpdatedEvent<TerminalState>>(_server.Services);
        var (other, otherClient) = await _server.CreateClientAsync();

        await other.GetRequiredService<ICarrierService>().AddAsync(new Carrier { Name = "Transportes J5" });
        // TerminalState has no handler of its own: the server announces it with GenericEntityUpdated.
        var state = await other.GetRequiredService<ITerminalStateService>().UpdateAsync(new TerminalState());

        Assert.Equal("Transportes J5", (await created).Entity.Name);
        Assert.Equal(state.Id, (await updated).Entity.Id);
        // The second client is disconnected so that its connection does not carry over into later
        // tests.
        await otherClient.DisconnectAsync();
    }
}
