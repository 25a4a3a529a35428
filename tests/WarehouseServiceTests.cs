/*
 * Composes the egg-producer and stock-movement helpers from services resolved in the fixture's
 * client and checks what they return against the server's seeded records. The egg-producer test
 * runs the unfiltered listing and filters by producer type with location, by type alone and by
 * production system, and expects an unknown system id to throw. The stock-movement test builds a
 * document from a pallet's first stock level, the first series and a destination location. It then
 * saves the document and lists documents of its type and series.
 */
using Microsoft.Extensions.DependencyInjection;
using Shared.Data.Entities;
using Shared.Data.Enums;
using Shared.Data.Filters;
using Shared.Data.Models;
using Shared.Interfaces;
using Shared.Services;
using Shared.Tests.Support;

namespace Shared.Tests;

/// <summary>
/// The part-004 helpers composed with the client's Api services against the stand-in's seed: egg
/// producers (J22) and the stock movement document (J23).
/// </summary>
[Collection("Server")]
public class WarehouseServiceTests
{
    /// <summary>
    /// Fixed ids of seeded records. The assertions depend on the server seeding exactly these.
    /// </summary>
    private static readonly Guid Pavilion3 = Guid.Parse("00000007-0000-4000-8000-000000000008");
    private static readonly Guid Cages = Guid.Parse("00000010-0000-4000-8000-000000000004");
    private static readonly Guid FreeRange = Guid.Parse("00000010-0000-4000-8000-000000000002");
    private static readonly Guid Pallet1 = Guid.Parse("00000016-0000-4000-8000-000000000001");
    private static readonly Guid ColdStore = Guid.Parse("00000007-0000-4000-8000-000000000007");
    private readonly ServerFixture _server;

    public WarehouseServiceTests(ServerFixture server)
    {
        _server = server;
        server.Use();
    }

    /// <summary>
    /// Resolves from the fixture's provider rather than through ServiceLocator. It throws if the
    /// service is not registered.
    /// </summary>
    private T Get<T>() where T : notnull => _server.Services.GetRequiredService<T>();

    [Fact]
    public async Task J22_egg_producers_come_from_parented_locations_and_laying_houses_with_valid_codes()
    {
        // The helper is built directly from three client services, not resolved from the
        // container.
        var producers = new EggProducerService(Get<IEggProductionSystemService>(), Get<ILocationService>(), Get<ISupplierService>());

        var all = await producers.GetAllAsync();
        // Combining the Internal type with a single location narrows the result to one producer.
        var internalOfPavilion3 = await producers.GetAllAsync(new EggProducerFilter { EggProducerTypeCode = EggProducerTypeCode.Internal, LocationIds = [Pavilion3] });
        var external = await producers.GetAllAsync(new EggProducerFilter { EggProducerTypeCode = EggProducerTypeCode.External });
        var freeRange = await producers.GetAllAsync(new EggProducerFilter { EggProductionSystemId = FreeRange });

        // Pavilhão 2 and laying house B carry invalid codes, Pavilhão isolado has no parent.
        Assert.Equal(["3PT1234", "0PT4321", "1PT5678"], all.Select(p => p.Code));
        // The code order asserted above fixes all[0] as the first producer listed.
        Assert.Equal(("Quinta do Vale Pavilhão 1", Cages), (all[0].LocationName, all[0].EggProductionSystem.Id!.Value));
        Assert.Equal("Quinta do Vale Pavilhão 3", Assert.Single(internalOfPavilion3).LocationName);
        Assert.Equal(("Granja do Norte", "Granja do Norte - Pavilhão A"), (Assert.Single(external).SupplierName, external[0].LocationName));
        Assert.Equal("1PT5678", Assert.Single(freeRange).Code);
        // A production system id that is not in the seed makes the listing throw rather than
        // return an empty list.
        await Assert.ThrowsAsync<InvalidOperationException>(() => producers.GetAllAsync(new EggProducerFilter { EggProductionSystemId = Guid.NewGuid() }));
    }

    [Fact]
    public async Task J23_stock_movement_document_takes_the_final_status_and_the_stock_level_and_is_listed_by_its_type_and_series()
    {
        var helper = new StockMovementHelperService(Get<IDocumentStatusService>(), Get<IDocumentTypeDocumentStatusMappingService>(), Get<IDocumentTypeService>());
        // Takes the first stock level on the pallet. The test assumes at least one exists.
        var stock = (await Get<IInventoryService>().Inventory_GetStockLevelsAsync(new InventoryFilter { HandlingUnitId = Pallet1 }))[0];
        var series = (await Get<ISeriesService>().GetAllAsync([]))[0];
        var destination = (await Get<ILocationService>().FindByIdAsync(ColdStore));

        // The helper fills the type, status, date, origin and destination, plus one line with one
        // allocation, from the stock level and the arguments.
        var document = await helper.CreateBasicDocumentAsync(series, stock, destination);
        var saved = await Get<IDocumentService>().SaveDocumentAsync(document);
        // Requests page 1 with a page size of 50.
        var listed = await Get<IDocumentService>().GetPaginatedOfTypeAndSeriesAsync(document.DocumentType!.Id, series.Id, 1, 50);

        Assert.Equal(("Stock movement", "FECHADO"), (document.DocumentType?.Name, document.DocumentStatus?.Code));
        Assert.Equal((series, DateTime.Today, stock.Location, destination), (document.Series, document.Date, document.OriginLocation, document.DestinationLocation));
        var line = Assert.Single(document.DocumentLines!);
        var allocation = Assert.Single(line.DocumentLineAllocations!);
        // The quantity 180 is a literal, not read from the stock level, so the test depends on the
        // seeded amount on that pallet.
        Assert.Equal((stock.Product, 180m, stock.UOM), (line.Product, line.Quantity, line.UOM));
        // The origin and destination handling units are the same pallet. Only the location
        // changes.
        Assert.Equal((stock.Product, 180m, stock.UOM, stock.Lot, stock.HandlingUnit, stock.HandlingUnit, stock.Location, destination),
            (allocation.Product, allocation.Quantity, allocation.UOM, allocation.Lot, allocation.OriginHandlingUnit, allocation.DestinationHandlingUnit, allocation.OriginLocation, allocation.DestinationLocation));
        Assert.Contains(saved.Id, listed.Items.Select(d => d.Id));
        // Every listed item must match both the document's type and the chosen series, not just
        // the saved one.
        Assert.All(listed.Items, d => Assert.Equal((document.DocumentType.Id, series.Id), (d.DocumentTypeId, d.SeriesId)));
    }
}
