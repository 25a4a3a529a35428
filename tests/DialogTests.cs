/*
 * Each test drives a dialog view model the way a window would: it sets properties, runs commands
 * and records RequestClose, whose (ok, value) pair, or its absence, is the result under test. The
 * fixed ids refer to records the server seeds, and several dialogs load in the background, so
 * those tests poll their collections with short delays before asserting. Confirm commands are also
 * run while their preconditions are unmet, to show that they neither close the dialog nor throw.
 */
using System.Net;
using System.Net.Sockets;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Interfaces;
using Shared.Client.ViewModels;
using Shared.Data.Entities;
using Shared.Interfaces;
using Shared.Tests.Support;

namespace Shared.Tests;

/// <summary>
/// The dialog view models driven through their commands against the stand-in's seed: configure the
/// connection (J2), pick customer-order lines (J10), EC fulfillment (J11), open shippings (J12) and
/// egg grader products (J13).
/// </summary>
[Collection("Server")]
public class DialogTests
{
    private static readonly Guid SeriesId = Guid.Parse("00000022-0000-4000-8000-000000000001");
    private static readonly Guid CustomerId = Guid.Parse("00000023-0000-4000-8000-000000000001");
    private static readonly Guid OtherCustomerId = Guid.Parse("00000023-0000-4000-8000-000000000002");
    private static readonly Guid ShippingId = Guid.Parse("00000025-0000-4000-8000-000000000001");
    private static readonly Guid OrderId = Guid.Parse("00000025-0000-4000-8000-000000000002");
    private static readonly Guid OtherShippingId = Guid.Parse("00000025-0000-4000-8000-000000000005");
    private static readonly Guid OtherSeriesId = Guid.Parse("00000022-0000-4000-8000-000000000002");
    private static readonly Guid OrderTypeId = Guid.Parse("00000019-0000-4000-8000-000000000002");
    private static readonly Guid OrderWithoutLinesId = Guid.Parse("00000025-0000-4000-8000-000000000003");
    private static readonly Guid TakenOrderId = Guid.Parse("00000025-0000-4000-8000-000000000004");
    private static readonly Guid TakenLineId = Guid.Parse("00000026-0000-4000-8000-000000000021");
    private static readonly Guid OpenLineId = Guid.Parse("00000026-0000-4000-8000-000000000022");
    private readonly ServerFixture _server;

    public DialogTests(ServerFixture server)
    {
        _server = server;
        // Messages is not cleared here because no test in this class asserts on it.
        server.Use();
    }

    private T Get<T>() where T : notnull => _server.Services.GetRequiredService<T>();

    [Fact]
    public async Task J2_test_connection_lists_the_apps_terminals_and_confirm_returns_the_choice()
    {
        // A free port is taken and released again, so the first connection test runs against a
        // port with nothing listening on it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var unusedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var (_, client) = await _server.CreateClientAsync(connect: false);
        // Host is right but the port is unused, so the first test must fail; Port is switched to
        // the fixture's port after that.
        var configuration = new ConfigurationViewModel(client, Get<IAppHelperService>()) { Host = _server.Host, Port = unusedPort };
        (bool Ok, IClientSettings Settings)? closed = null;
        configuration.RequestClose = (ok, settings) => closed = (ok, settings);
        // Confirm, invoked anyway, neither closes nor throws until a valid test and a chosen terminal.
        async Task AssertConfirmRefused()
        {
            // A false CanExecute alone would not show the guard, so the command is also run
            // directly and must leave closed null.
            Assert.False(configuration.ConfirmCommand.CanExecute(null));
            await configuration.ConfirmCommand.ExecuteAsync(null);
            Assert.Null(closed);
        }
        await AssertConfirmRefused();

        await configuration.TestConnectionCommand.ExecuteAsync(null);
        Assert.Equal(("Ligação inválida", false), (configuration.ConnectionStatusText, configuration.IsConnectionValid));

        configuration.Port = _server.Port;
        await configuration.TestConnectionCommand.ExecuteAsync(null);
        // The fixture's app is a Desktop one: only the "fixed" terminal is offered.
        var terminal = Assert.Single(configuration.Terminals);
        Assert.Equal("T-FIX-1", terminal.Code);
        // A valid test turns the status text blue and marks the connection valid, yet leaves the
        // client unconnected; Confirm is still refused because no terminal is chosen.
        Assert.Equal(("Ligação válida", "#0000FF", true), (configuration.ConnectionStatusText, configuration.ConnectionStatusColor, configuration.IsConnectionValid));
        Assert.False(client.IsConnected);
        await AssertConfirmRefused();

        // A chosen terminal is the last precondition; the returned settings carry the host, the
        // port and the terminal id as a string.
        configuration.SelectedTerminalId = terminal.Id;
        await configuration.ConfirmCommand.ExecuteAsync(null);
        Assert.True(closed!.Value.Ok);
        Assert.Equal((_server.Host, _server.Port, terminal.Id.ToString()), (closed.Value.Settings.ApiHost, closed.Value.Settings.ApiPort, closed.Value.Settings.TerminalId));
    }

    [Fact]
    public async Task J10_ec_search_hides_taken_lines_and_fully_taken_orders_and_confirm_returns_only_the_selected_lines()
    {
        // The dictionary maps order ids to line ids already taken: one line of OrderId, and the
        // line of TakenOrderId, which leaves that order fully taken.
        var search = new DocumentECSearchDialogViewModel(SeriesId, CustomerId, new()
        {
            [OrderId] = [TakenLineId],
            [TakenOrderId] = [Guid.Parse("00000026-0000-4000-8000-000000000041")],
        });
        (bool Ok, Document? Document)? closed = null;
        search.RequestClose += (ok, document) => closed = (ok, document);

        // Loading runs on its own from the constructor.
        for (var i = 0; i < 100 && !search.Documents.Any(d => d.Id == OrderId); i++)
            await Task.Delay(100);
        // The constructor's load, polled for at most about ten seconds, has by now selected the
        // customer and series passed in, and each listed document is of the order type.
        Assert.Equal((CustomerId, SeriesId), (search.SelectedCustomer?.Id, search.SelectedSeries?.Id));
        Assert.All(search.Documents, d => Assert.Equal(OrderTypeId, d.DocumentTypeId));
        // The seed lists the fully taken order before this one, so it was passed over.
        Assert.DoesNotContain(search.Documents, d => d.Id == TakenOrderId);

        // Selecting the order lists its lines without the taken one, and the one open line starts
        // selected.
        search.SelectedDocument = search.Documents.First(d => d.Id == OrderId);
        var line = Assert.Single(search.DocumentLines);
        Assert.Equal((OpenLineId, true), (line.Item.Id, line.IsSelected));

        // The first toggle clears the only selection, so Confirm with no line selected leaves the
        // dialog open; the second toggle selects all lines again.
        await search.ToggleSelectAllCommand.ExecuteAsync(null);
        await search.ConfirmCommand.ExecuteAsync(null);
        Assert.Null(closed);

        await search.ToggleSelectAllCommand.ExecuteAsync(null);
        await search.ConfirmCommand.ExecuteAsync(null);
        Assert.True(closed!.Value.Ok);
        // The returned document carries only the selected lines, here the one open line.
        Assert.Equal([OpenLineId], closed.Value.Document!.DocumentLines!.Select(l => l.Id!.Value));
    }

    [Fact]
    public async Task J11_ec_fulfillment_lists_orders_with_lines_and_confirm_returns_the_selected()
    {
        var fulfillment = new DocumentECFulfillmentViewModel();
        (bool Ok, Document? Document)? closed = null;
        fulfillment.RequestClose += (ok, document) => closed = (ok, document);

        // LoadDataAsync is awaited directly, so the list is complete without polling.
        await fulfillment.LoadDataAsync();
        Assert.All(fulfillment.Documents, d => Assert.Equal(OrderTypeId, d.DocumentTypeId));
        var order = fulfillment.Documents.Single(d => d.Id == OrderId);
        // Documents with no lines are left out, as the order under OrderWithoutLinesId shows.
        Assert.DoesNotContain(fulfillment.Documents, d => d.Id == OrderWithoutLinesId);

        // With no document selected, Confirm leaves the dialog open.
        await fulfillment.ConfirmCommand.ExecuteAsync(null);
        Assert.Null(closed);
        fulfillment.SelectedDocument = order;
        await fulfillment.ConfirmCommand.ExecuteAsync(null);
        Assert.Equal((true, order), closed);
    }

    [Fact]
    public async Task J12_open_shippings_lists_exit_documents_narrowed_to_the_chosen_customer_and_series_and_confirm_and_cancel_close()
    {
        // Unlike the other dialogs here, this one takes its services through the constructor.
        var shippings = new SearchOpenShippingsDialogViewModel(Get<ICustomerService>(), Get<IDocumentService>(), Get<IDocumentTypeService>(), Get<ISeriesService>());
        var closes = new List<(bool Ok, Document? Document)>();
        shippings.RequestClose += (ok, document) => closes.Add((ok, document));

        // Each choice refreshes the list in the background: it is read once it holds what is
        // expected (or after 5 s), and again a moment later, when any other refresh is done.
        async Task<Guid?[]> Listed(params Guid?[] expected)
        {
            for (var i = 0; i < 50 && !shippings.Documents.Select(d => d.Id).SequenceEqual(expected); i++)
                await Task.Delay(100);
            await Task.Delay(300);
            return [.. shippings.Documents.Select(d => d.Id)];
        }

        // InitializeAsync preselects the customer and series it is given and offers the series as
        // id and name pairs.
        await shippings.InitializeAsync(CustomerId, SeriesId);
        Assert.Contains(new KeyValuePair<Guid?, string>(SeriesId, "Série 2025"), shippings.SeriesOptions);
        Assert.Equal(CustomerId, shippings.SelectedCustomer?.Id);
        Assert.Equal([ShippingId], await Listed(ShippingId));
        var shipping = shippings.Documents.Single();

        // Two choices back to back, then one that leaves the customer without documents in the series.
        shippings.SelectedCustomer = shippings.Customers.Single(c => c.Id == OtherCustomerId);
        // The customer and the series change back to back, so two refreshes may overlap; the
        // expected list holds only the document matching both choices.
        shippings.SelectedSeriesId = OtherSeriesId;
        Assert.Equal([OtherShippingId], await Listed(OtherShippingId));
        shippings.SelectedCustomer = shippings.Customers.Single(c => c.Id == CustomerId);
        // Switching back to the first customer while the other series stays chosen leaves nothing
        // to list.
        Assert.Empty(await Listed());

        // Confirm needs a selected document; Cancel closes with false and no document.
        Assert.False(shippings.ConfirmCommand.CanExecute(null));
        shippings.SelectedDocument = shipping;
        // Both commands are run synchronously, so closes is filled before the assertion.
        shippings.ConfirmCommand.Execute(null);
        shippings.CancelCommand.Execute(null);
        Assert.Equal([(true, shipping), (false, null)], closes);
    }

    [Fact]
    public async Task J13_egg_grader_products_come_with_pictures_and_a_double_click_closes_with_the_row()
    {
        var products = new EggGraderProductSearchViewModel();
        (bool Ok, EggGraderProduct? Product)? closed = null;
        products.RequestClose = (ok, product) => closed = (ok, product);

        // Three products have non-empty pictures, and the same count after clearing Items and
        // refreshing shows that Refresh reloads the rows with their pictures.
        await products.SearchCommand.ExecuteAsync(null);
        Assert.Equal(3, products.Items.Count(p => p.Picture is { Length: > 0 }));
        products.Items.Clear();
        await products.RefreshCommand.ExecuteAsync(null);
        Assert.Equal(3, products.Items.Count(p => p.Picture is { Length: > 0 }));
        // Next followed by First returns to page one.
        await products.GoNextCommand.ExecuteAsync(null);
        await products.GoFirstCommand.ExecuteAsync(null);
        Assert.Equal(1, products.CurrentPage);
        // With pages of two, there are two pages and the last holds one item, so three items in
        // all: 2 + 1.
        products.PageSize = 2;
        await products.SearchCommand.ExecuteAsync(null);
        Assert.Equal((2, 2), (products.TotalPages, products.Items.Count));
        await products.GoLastCommand.ExecuteAsync(null);
        Assert.Equal((2, 1), (products.CurrentPage, products.Items.Count));
        await products.GoFirstCommand.ExecuteAsync(null);

        // Confirm with no selected row leaves the dialog open, while a double click closes it with
        // the clicked row.
        await products.ConfirmCommand.ExecuteAsync(null);
        Assert.Null(closed);
        await products.GridDoubleClickCommand.ExecuteAsync(products.Items[1]);
        Assert.Equal((true, products.Items[1]), closed);
    }
}
