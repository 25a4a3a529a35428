/*
 * Handles calls the server pushes to this client. It has two print requests, passed on to
 * DocumentPrintingService, and one handler per entity event. Each handler's name and parameters
 * match a callback that RegisterSharedInterfacesIApiHubClientAutoGen binds with connection.On,
 * where the method name is the message name. DocumentPrintingService is looked up through
 * ServiceLocator on every request rather than held. The constructor keeps the entity event store
 * for this class.
 */
using Shared.Client.Services;
using Shared.Data.Entities;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;

namespace Shared.Client.Hubs;

public partial class BaseApiHubClient
{
    /// <summary>
    /// Takes the entity event store as its one argument and keeps it in _entityEventStore; the
    /// print requests below resolve their service per call instead.
    /// </summary>
    public BaseApiHubClient(IEntityEventStore entityEventStore)
    {
        _entityEventStore = entityEventStore;
    }

    #region Print requests

    /// <summary>
    /// The server asks this terminal to print; the request is handed to DocumentPrintingService as
    /// it stands.
    /// </summary>
    public async Task Terminal_PrintDocumentAsync(Guid documentId, string reportId, string printer, int numCopies, bool printQR) =>
        await ServiceLocator.GetRequiredService<DocumentPrintingService>().PrintDocument(documentId, reportId, printQR, printer, numCopies);

    /// <summary>
    /// PrintPalletLabel takes no QR flag, so printQR is not passed on.
    /// </summary>
    public async Task Terminal_PrintPalletLabelsAsync(Guid documentId, string reportId, string printer, int numCopies, List<string> handlingUnitIdentifiers, bool printQR) =>
        await ServiceLocator.GetRequiredService<DocumentPrintingService>().PrintPalletLabel(documentId, reportId, printer, numCopies, handlingUnitIdentifiers);

    #endregion

    #region Entity handlers

    /// <summary>
    /// These three mirror the CarrierCreated, CarrierDeleted and CarrierUpdated callbacks that
    /// connection.On&lt;Carrier&gt; binds by name, and that name is the message the server sends,
    /// so it has to be the same on both sides.
    /// </summary>
    public partial Task CarrierCreated(Carrier carrier);
    public partial Task CarrierDeleted(Carrier carrier);
    public partial Task CarrierUpdated(Carrier carrier);
    /// <summary>
    /// The three counts arrive by position through connection.On&lt;int, int, int&gt;, so created,
    /// updated and deleted must stay in the order the server sends them.
    /// </summary>
    public partial Task CarrierBulkChanged(int createdCount, int updatedCount, int deletedCount);
    /// <summary>
    /// Company is the one entity in this list with only an update event.
    /// </summary>
    public partial Task CompanyUpdated(Company company);
    public partial Task CustomerCreated(Customer customer);
    public partial Task CustomerDeleted(Customer customer);
    public partial Task CustomerUpdated(Customer customer);
    public partial Task CustomerBulkChanged(int createdCount, int updatedCount, int deletedCount);
    /// <summary>
    /// Lease events carry the full DocumentLease object, not just its id.
    /// </summary>
    public partial Task DocumentLeaseCreated(DocumentLease documentLease);
    public partial Task DocumentLeaseDeleted(DocumentLease documentLease);
    public partial Task DocumentLeaseUpdated(DocumentLease documentLease);
    /// <summary>
    /// Document takes only created and updated events, as HandlingUnit does further down.
    /// </summary>
    public partial Task DocumentCreated(Document document);
    public partial Task DocumentUpdated(Document document);
    public partial Task DriverCreated(Driver driver);
    public partial Task DriverDeleted(Driver driver);
    public partial Task DriverUpdated(Driver driver);
    public partial Task DriverBulkChanged(int createdCount, int updatedCount, int deletedCount);
    /// <summary>
    /// As with the Carrier handlers, each handler here receives the one entity the server pushed,
    /// deserialized to the type that its connection.On binding names.
    /// </summary>
    public partial Task EggGraderProductCreated(EggGraderProduct eggGraderProduct);
    public partial Task EggGraderProductDeleted(EggGraderProduct eggGraderProduct);
    public partial Task EggGraderProductUpdated(EggGraderProduct eggGraderProduct);
    public partial Task EggGraderCreated(EggGrader eggGrader);
    public partial Task EggGraderDeleted(EggGrader eggGrader);
    public partial Task EggGraderUpdated(EggGrader eggGrader);
    public partial Task EggSizeCreated(EggSize eggSize);
    public partial Task EggSizeDeleted(EggSize eggSize);
    public partial Task EggSizeUpdated(EggSize eggSize);
    public partial Task EmployeeCreated(Employee employee);
    public partial Task EmployeeDeleted(Employee employee);
    public partial Task EmployeeUpdated(Employee employee);
    /// <summary>
    /// Bulk handlers such as this one get counts only and no entities, so any handler that needs
    /// the changed records has to fetch them itself.
    /// </summary>
    public partial Task EmployeeBulkChanged(int createdCount, int updatedCount, int deletedCount);
    public partial Task HandlingUnitTypeCreated(HandlingUnitType handlingUnitType);
    public partial Task HandlingUnitTypeDeleted(HandlingUnitType handlingUnitType);
    public partial Task HandlingUnitTypeUpdated(HandlingUnitType handlingUnitType);
    public partial Task HandlingUnitCreated(HandlingUnit handlingUnit);
    public partial Task HandlingUnitUpdated(HandlingUnit handlingUnit);
    public partial Task LocationTypeCreated(LocationType locationType);
    public partial Task LocationTypeDeleted(LocationType locationType);
    public partial Task LocationTypeUpdated(LocationType locationType);
    public partial Task LocationCreated(Location location);
    public partial Task LocationDeleted(Location location);
    public partial Task LocationUpdated(Location location);
    public partial Task LotCreated(Lot lot);
    public partial Task LotDeleted(Lot lot);
    public partial Task LotUpdated(Lot lot);
    public partial Task PackSpecCreated(PackSpec packSpec);
    public partial Task PackSpecDeleted(PackSpec packSpec);
    public partial Task PackSpecUpdated(PackSpec packSpec);
    public partial Task ProductHandlingUnitTypeMappingCreated(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping);
    public partial Task ProductHandlingUnitTypeMappingDeleted(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping);
    public partial Task ProductHandlingUnitTypeMappingUpdated(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping);
    public partial Task ProductPackagingTypeCreated(ProductPackagingType productPackagingType);
    public partial Task ProductPackagingTypeDeleted(ProductPackagingType productPackagingType);
    public partial Task ProductPackagingTypeUpdated(ProductPackagingType productPackagingType);
    public partial Task ProductCreated(Product product);
    public partial Task ProductDeleted(Product product);
    public partial Task ProductUpdated(Product product);
    public partial Task ProductBulkChanged(int createdCount, int updatedCount, int deletedCount);
    public partial Task ProductionRunCreated(ProductionRun productionRun);
    public partial Task ProductionRunDeleted(ProductionRun productionRun);
    public partial Task ProductionRunUpdated(ProductionRun productionRun);
    public partial Task ProductionRunBulkChanged(int createdCount, int updatedCount, int deletedCount);
    /// <summary>
    /// ReportFile events carry the ReportFile entity, whose Id has the "typeId/name.frx" form
    /// described on IReportFileService.
    /// </summary>
    public partial Task ReportFileCreated(ReportFile reportFile);
    public partial Task ReportFileDeleted(ReportFile reportFile);
    public partial Task ReportFileUpdated(ReportFile reportFile);
    public partial Task SeriesCreated(Series series);
    public partial Task SeriesDeleted(Series series);
    public partial Task SeriesUpdated(Series series);
    public partial Task SupplierCreated(Supplier supplier);
    public partial Task SupplierDeleted(Supplier supplier);
    public partial Task SupplierUpdated(Supplier supplier);
    public partial Task SupplierBulkChanged(int createdCount, int updatedCount, int deletedCount);
    public partial Task TerminalTemplateCreated(TerminalTemplate terminalTemplate);
    public partial Task TerminalTemplateDeleted(TerminalTemplate terminalTemplate);
    public partial Task TerminalTemplateUpdated(TerminalTemplate terminalTemplate);
    /// <summary>
    /// The Terminal events here are created, deleted and updated; the connection also binds
    /// TerminalConnected and TerminalDisconnected with the same Terminal payload.
    /// </summary>
    public partial Task TerminalCreated(Terminal terminal);
    public partial Task TerminalDeleted(Terminal terminal);
    public partial Task TerminalUpdated(Terminal terminal);
    public partial Task TradeLotCreated(TradeLot tradeLot);
    public partial Task TradeLotDeleted(TradeLot tradeLot);
    public partial Task TradeLotUpdated(TradeLot tradeLot);
    /// <summary>
    /// UOM keeps its all-capitals name on both sides, because the bound message name is
    /// nameof(provider.UOMCreated).
    /// </summary>
    public partial Task UOMCreated(UOM uom);
    public partial Task UOMDeleted(UOM uom);
    public partial Task UOMUpdated(UOM uom);
    public partial Task UserCreated(User user);
    public partial Task UserDeleted(User user);
    public partial Task UserUpdated(User user);
    public partial Task VehicleCreated(Vehicle vehicle);
    public partial Task VehicleDeleted(Vehicle vehicle);
    public partial Task VehicleUpdated(Vehicle vehicle);
    /// <summary>
    /// Vehicle's bulk handler ends the list; every BulkChanged handler here has the same three-int
    /// signature.
    /// </summary>
    public partial Task VehicleBulkChanged(int createdCount, int updatedCount, int deletedCount);

    #endregion
}
