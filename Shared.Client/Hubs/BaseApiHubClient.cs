/*
 * Turns incoming hub notifications about entity changes into typed events raised on a shared event
 * store. Each entity handler wraps its argument in a created, updated, deleted or bulk-changed
 * event whose generic parameter is that entity's type. It then awaits IEntityEventStore.Raise,
 * using that same closed event type as the type argument. The handlers share only the injected
 * store and keep no state between calls, so any ordering between notifications matters only to the
 * store and whatever listens to it. Terminal connection changes use their own non-generic events,
 * and one generic update entry point resolves the entity type at run time.
 */
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
namespace Shared.Client.Hubs;

public partial class BaseApiHubClient : IApiHubClient, IApiHubClientAutoGen
{
    /// <summary>
    /// The single sink for every event this class raises. Being readonly, it is assigned only
    /// during construction and then shared by every handler. Nothing here checks it for null: if it
    /// is null, each handler's task faults with a NullReferenceException, which surfaces when the
    /// caller awaits it.
    /// </summary>
    protected readonly IEntityEventStore _entityEventStore;

    #region Raise event (alternative way to raise events)
    /// <summary>
    /// Generic form of the per-type Updated handlers: the caller fixes T, and the event raised is
    /// EntityUpdatedEvent&lt;T&gt;. With T resolved to Carrier, it raises the same event type as
    /// CarrierUpdated. It returns the store's task directly instead of awaiting it, so it builds no
    /// async state machine; GenericEntityUpdated is its only caller and does the awaiting.
    /// </summary>
    private Task RaiseEntityUpdated<T>(T entity) where T : BaseEntity =>
        _entityEventStore.Raise<EntityUpdatedEvent<T>>(new EntityUpdatedEvent<T>(entity));
    #endregion

    #region Carriers
    
    /// <summary>
    /// This sets the pattern every entity region below repeats: build the event around the received
    /// object, then await Raise. Raise's explicit type argument is the very type being constructed,
    /// so the two always name the same closed generic event. The argument is not checked, so a null
    /// carrier goes to the event constructor as is.
    /// </summary>
    public partial async Task CarrierCreated(Carrier carrier) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Carrier>>(new EntityCreatedEvent<Carrier>(carrier));
    
    /// <summary>
    /// The deleted event carries the whole Carrier object it was handed, not a separate key, so
    /// listeners get whatever state the notification delivered.
    /// </summary>
    public partial async Task CarrierDeleted(Carrier carrier) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Carrier>>(new EntityDeletedEvent<Carrier>(carrier));
    
    public partial async Task CarrierUpdated(Carrier carrier) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Carrier>>(new EntityUpdatedEvent<Carrier>(carrier));
    
    /// <summary>
    /// Bulk changes report totals instead of entities. The three counts go into
    /// EntitiesChangedEvent&lt;Carrier&gt; in created, updated, deleted order; for example, (2, 5,
    /// 0) means two carriers added, five changed and none removed. The counts are not validated
    /// here, so zero or negative values are passed on as given.
    /// </summary>
    public partial async Task CarrierBulkChanged(int createdCount, int updatedCount, int deletedCount) => 
        await _entityEventStore.Raise<EntitiesChangedEvent<Carrier>>(new EntitiesChangedEvent<Carrier>(createdCount, updatedCount, deletedCount));
    
    #endregion
    
    #region Companies
    
    /// <summary>
    /// Company has only this update handler in the class, so no created, deleted or bulk-changed
    /// event for Company is raised from here.
    /// </summary>
    public partial async Task CompanyUpdated(Company company) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Company>>(new EntityUpdatedEvent<Company>(company));
    
    #endregion
    
    #region Customers
    
    /// <summary>
    /// Customers get the full set: single created, deleted and updated events plus a bulk event,
    /// each typed with Customer as its generic parameter.
    /// </summary>
    public partial async Task CustomerCreated(Customer customer) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Customer>>(new EntityCreatedEvent<Customer>(customer));
    
    public partial async Task CustomerDeleted(Customer customer) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Customer>>(new EntityDeletedEvent<Customer>(customer));
    
    public partial async Task CustomerUpdated(Customer customer) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Customer>>(new EntityUpdatedEvent<Customer>(customer));
    
    /// <summary>
    /// Same parameter order as CarrierBulkChanged. All three are plain ints, so swapping arguments
    /// at a call site would compile and silently mislabel the totals.
    /// </summary>
    public partial async Task CustomerBulkChanged(int createdCount, int updatedCount, int deletedCount) => 
        await _entityEventStore.Raise<EntitiesChangedEvent<Customer>>(new EntitiesChangedEvent<Customer>(createdCount, updatedCount, deletedCount));
    
    #endregion
    
    #region DocumentLeases
    
    /// <summary>
    /// Document leases have created, deleted and updated events but no bulk-changed handler, so
    /// bulk totals for DocumentLease never come through this class.
    /// </summary>
    public partial async Task DocumentLeaseCreated(DocumentLease documentLease) => 
        await _entityEventStore.Raise<EntityCreatedEvent<DocumentLease>>(new EntityCreatedEvent<DocumentLease>(documentLease));
    
    public partial async Task DocumentLeaseDeleted(DocumentLease documentLease) => 
        await _entityEventStore.Raise<EntityDeletedEvent<DocumentLease>>(new EntityDeletedEvent<DocumentLease>(documentLease));
    
    public partial async Task DocumentLeaseUpdated(DocumentLease documentLease) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<DocumentLease>>(new EntityUpdatedEvent<DocumentLease>(documentLease));
    
    #endregion
    
    #region Documents
    
    /// <summary>
    /// Document has only created and updated handlers, so no deleted event for Document is raised
    /// from here.
    /// </summary>
    public partial async Task DocumentCreated(Document document) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Document>>(new EntityCreatedEvent<Document>(document));
    
    public partial async Task DocumentUpdated(Document document) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Document>>(new EntityUpdatedEvent<Document>(document));
    
    #endregion
    
    #region Drivers
    
    /// <summary>
    /// Drivers follow the full pattern, including a bulk handler below. Each event is typed with
    /// Driver, distinct from the event types used for Vehicle or Carrier.
    /// </summary>
    public partial async Task DriverCreated(Driver driver) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Driver>>(new EntityCreatedEvent<Driver>(driver));
    
    public partial async Task DriverDeleted(Driver driver) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Driver>>(new EntityDeletedEvent<Driver>(driver));
    
    public partial async Task DriverUpdated(Driver driver) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Driver>>(new EntityUpdatedEvent<Driver>(driver));
    
    /// <summary>
    /// Forwards the driver totals in created, updated, deleted order; (0, 0, 3), for example,
    /// reports three drivers removed and nothing else.
    /// </summary>
    public partial async Task DriverBulkChanged(int createdCount, int updatedCount, int deletedCount) => 
        await _entityEventStore.Raise<EntitiesChangedEvent<Driver>>(new EntitiesChangedEvent<Driver>(createdCount, updatedCount, deletedCount));
    
    #endregion
    
    #region EggGraderProducts
    
    /// <summary>
    /// EggGraderProduct and EggGrader are separate entity types. Events for one, such as
    /// EntityCreatedEvent&lt;EggGraderProduct&gt;, are a different closed type from
    /// EntityCreatedEvent&lt;EggGrader&gt; raised in the next region.
    /// </summary>
    public partial async Task EggGraderProductCreated(EggGraderProduct eggGraderProduct) => 
        await _entityEventStore.Raise<EntityCreatedEvent<EggGraderProduct>>(new EntityCreatedEvent<EggGraderProduct>(eggGraderProduct));
    
    public partial async Task EggGraderProductDeleted(EggGraderProduct eggGraderProduct) => 
        await _entityEventStore.Raise<EntityDeletedEvent<EggGraderProduct>>(new EntityDeletedEvent<EggGraderProduct>(eggGraderProduct));
    
    public partial async Task EggGraderProductUpdated(EggGraderProduct eggGraderProduct) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<EggGraderProduct>>(new EntityUpdatedEvent<EggGraderProduct>(eggGraderProduct));
    
    #endregion
    
    #region EggGraders
    
    public partial async Task EggGraderCreated(EggGrader eggGrader) => 
        await _entityEventStore.Raise<EntityCreatedEvent<EggGrader>>(new EntityCreatedEvent<EggGrader>(eggGrader));
    
    public partial async Task EggGraderDeleted(EggGrader eggGrader) => 
        await _entityEventStore.Raise<EntityDeletedEvent<EggGrader>>(new EntityDeletedEvent<EggGrader>(eggGrader));
    
    public partial async Task EggGraderUpdated(EggGrader eggGrader) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<EggGrader>>(new EntityUpdatedEvent<EggGrader>(eggGrader));
    
    #endregion
    
    #region EggSizes
    
    /// <summary>
    /// Egg sizes have created, deleted and updated events only, with no bulk handler.
    /// </summary>
    public partial async Task EggSizeCreated(EggSize eggSize) => 
        await _entityEventStore.Raise<EntityCreatedEvent<EggSize>>(new EntityCreatedEvent<EggSize>(eggSize));
    
    public partial async Task EggSizeDeleted(EggSize eggSize) => 
        await _entityEventStore.Raise<EntityDeletedEvent<EggSize>>(new EntityDeletedEvent<EggSize>(eggSize));
    
    public partial async Task EggSizeUpdated(EggSize eggSize) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<EggSize>>(new EntityUpdatedEvent<EggSize>(eggSize));
    
    #endregion
    
    #region Employees
    
    /// <summary>
    /// Employees have all three single-entity events plus a bulk event, following the same
    /// wrap-then-await pattern as Carriers.
    /// </summary>
    public partial async Task EmployeeCreated(Employee employee) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Employee>>(new EntityCreatedEvent<Employee>(employee));
    
    public partial async Task EmployeeDeleted(Employee employee) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Employee>>(new EntityDeletedEvent<Employee>(employee));
    
    public partial async Task EmployeeUpdated(Employee employee) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Employee>>(new EntityUpdatedEvent<Employee>(employee));
    
    /// <summary>
    /// Employee totals are passed through in created, updated, deleted order without any checks.
    /// </summary>
    public partial async Task EmployeeBulkChanged(int createdCount, int updatedCount, int deletedCount) => 
        await _entityEventStore.Raise<EntitiesChangedEvent<Employee>>(new EntitiesChangedEvent<Employee>(createdCount, updatedCount, deletedCount));
    
    #endregion
    
    #region GenericEntities
    
    /// <summary>
    /// Casting to dynamic moves type-argument inference for RaiseEntityUpdated to run time, so T
    /// becomes the entity's actual runtime type rather than BaseEntity. For example, a Lot passed
    /// in as BaseEntity raises EntityUpdatedEvent&lt;Lot&gt;, the same event LotUpdated raises.
    /// Without the cast, T would be BaseEntity and EntityUpdatedEvent&lt;BaseEntity&gt; would be
    /// raised instead. The returned task is also awaited through runtime binding.
    /// </summary>
    public async Task GenericEntityUpdated(BaseEntity entity) => 
        await RaiseEntityUpdated((dynamic)entity);
    
    #endregion
    
    #region HandlingUnitTypes
    
    /// <summary>
    /// Handling unit types have created, deleted and updated events; their event types are separate
    /// from those of HandlingUnit in the next region.
    /// </summary>
    public partial async Task HandlingUnitTypeCreated(HandlingUnitType handlingUnitType) => 
        await _entityEventStore.Raise<EntityCreatedEvent<HandlingUnitType>>(new EntityCreatedEvent<HandlingUnitType>(handlingUnitType));
    
    public partial async Task HandlingUnitTypeDeleted(HandlingUnitType handlingUnitType) => 
        await _entityEventStore.Raise<EntityDeletedEvent<HandlingUnitType>>(new EntityDeletedEvent<HandlingUnitType>(handlingUnitType));
    
    public partial async Task HandlingUnitTypeUpdated(HandlingUnitType handlingUnitType) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<HandlingUnitType>>(new EntityUpdatedEvent<HandlingUnitType>(handlingUnitType));
    
    #endregion
    
    #region HandlingUnits
    
    /// <summary>
    /// HandlingUnit has only created and updated handlers, so no deleted event for it is raised
    /// from here.
    /// </summary>
    public partial async Task HandlingUnitCreated(HandlingUnit handlingUnit) => 
        await _entityEventStore.Raise<EntityCreatedEvent<HandlingUnit>>(new EntityCreatedEvent<HandlingUnit>(handlingUnit));
    
    public partial async Task HandlingUnitUpdated(HandlingUnit handlingUnit) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<HandlingUnit>>(new EntityUpdatedEvent<HandlingUnit>(handlingUnit));
    
    #endregion
    
    #region LocationTypes
    
    /// <summary>
    /// Location types follow the three-event pattern with LocationType as the generic parameter.
    /// </summary>
    public partial async Task LocationTypeCreated(LocationType locationType) => 
        await _entityEventStore.Raise<EntityCreatedEvent<LocationType>>(new EntityCreatedEvent<LocationType>(locationType));
    
    public partial async Task LocationTypeDeleted(LocationType locationType) => 
        await _entityEventStore.Raise<EntityDeletedEvent<LocationType>>(new EntityDeletedEvent<LocationType>(locationType));
    
    public partial async Task LocationTypeUpdated(LocationType locationType) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<LocationType>>(new EntityUpdatedEvent<LocationType>(locationType));
    
    #endregion
    
    #region Locations
    
    /// <summary>
    /// Locations also get created, deleted and updated events, each carrying the received Location
    /// object.
    /// </summary>
    public partial async Task LocationCreated(Location location) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Location>>(new EntityCreatedEvent<Location>(location));
    
    public partial async Task LocationDeleted(Location location) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Location>>(new EntityDeletedEvent<Location>(location));
    
    public partial async Task LocationUpdated(Location location) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Location>>(new EntityUpdatedEvent<Location>(location));
    
    #endregion
    
    #region Lots
    
    /// <summary>
    /// Lots follow the three-event pattern. LotUpdated raises the same event type that
    /// GenericEntityUpdated produces when given a Lot.
    /// </summary>
    public partial async Task LotCreated(Lot lot) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Lot>>(new EntityCreatedEvent<Lot>(lot));
    
    public partial async Task LotDeleted(Lot lot) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Lot>>(new EntityDeletedEvent<Lot>(lot));
    
    public partial async Task LotUpdated(Lot lot) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Lot>>(new EntityUpdatedEvent<Lot>(lot));
    
    #endregion
    
    #region PackSpecs
    
    /// <summary>
    /// Pack specs have created, deleted and updated events and no bulk handler.
    /// </summary>
    public partial async Task PackSpecCreated(PackSpec packSpec) => 
        await _entityEventStore.Raise<EntityCreatedEvent<PackSpec>>(new EntityCreatedEvent<PackSpec>(packSpec));
    
    public partial async Task PackSpecDeleted(PackSpec packSpec) => 
        await _entityEventStore.Raise<EntityDeletedEvent<PackSpec>>(new EntityDeletedEvent<PackSpec>(packSpec));
    
    public partial async Task PackSpecUpdated(PackSpec packSpec) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<PackSpec>>(new EntityUpdatedEvent<PackSpec>(packSpec));
    
    #endregion
    
    #region ProductHandlingUnitTypeMappings
    
    /// <summary>
    /// Mapping entities between products and handling unit types are raised under their own type,
    /// ProductHandlingUnitTypeMapping. Their events are separate from both Product and
    /// HandlingUnitType events.
    /// </summary>
    public partial async Task ProductHandlingUnitTypeMappingCreated(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) => 
        await _entityEventStore.Raise<EntityCreatedEvent<ProductHandlingUnitTypeMapping>>(new EntityCreatedEvent<ProductHandlingUnitTypeMapping>(productHandlingUnitTypeMapping));
    
    public partial async Task ProductHandlingUnitTypeMappingDeleted(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) => 
        await _entityEventStore.Raise<EntityDeletedEvent<ProductHandlingUnitTypeMapping>>(new EntityDeletedEvent<ProductHandlingUnitTypeMapping>(productHandlingUnitTypeMapping));
    
    public partial async Task ProductHandlingUnitTypeMappingUpdated(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<ProductHandlingUnitTypeMapping>>(new EntityUpdatedEvent<ProductHandlingUnitTypeMapping>(productHandlingUnitTypeMapping));
    
    #endregion
    
    #region ProductPackagingTypes
    
    /// <summary>
    /// Product packaging types follow the three-event pattern with ProductPackagingType as the
    /// generic parameter.
    /// </summary>
    public partial async Task ProductPackagingTypeCreated(ProductPackagingType productPackagingType) => 
        await _entityEventStore.Raise<EntityCreatedEvent<ProductPackagingType>>(new EntityCreatedEvent<ProductPackagingType>(productPackagingType));
    
    public partial async Task ProductPackagingTypeDeleted(ProductPackagingType productPackagingType) => 
        await _entityEventStore.Raise<EntityDeletedEvent<ProductPackagingType>>(new EntityDeletedEvent<ProductPackagingType>(productPackagingType));
    
    public partial async Task ProductPackagingTypeUpdated(ProductPackagingType productPackagingType) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<ProductPackagingType>>(new EntityUpdatedEvent<ProductPackagingType>(productPackagingType));
    
    #endregion
    
    #region Products
    
    /// <summary>
    /// Products have all single-entity events plus a bulk handler, each typed with Product.
    /// </summary>
    public partial async Task ProductCreated(Product product) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Product>>(new EntityCreatedEvent<Product>(product));
    
    public partial async Task ProductDeleted(Product product) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Product>>(new EntityDeletedEvent<Product>(product));
    
    public partial async Task ProductUpdated(Product product) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Product>>(new EntityUpdatedEvent<Product>(product));
    
    /// <summary>
    /// Product totals go into EntitiesChangedEvent&lt;Product&gt; in created, updated, deleted
    /// order; (10, 0, 1), for example, reports ten products added and one removed.
    /// </summary>
    public partial async Task ProductBulkChanged(int createdCount, int updatedCount, int deletedCount) => 
        await _entityEventStore.Raise<EntitiesChangedEvent<Product>>(new EntitiesChangedEvent<Product>(createdCount, updatedCount, deletedCount));
    
    #endregion
    
    #region ProductionRuns
    
    /// <summary>
    /// Production runs have the three single-entity events and a bulk handler below.
    /// </summary>
    public partial async Task ProductionRunCreated(ProductionRun productionRun) => 
        await _entityEventStore.Raise<EntityCreatedEvent<ProductionRun>>(new EntityCreatedEvent<ProductionRun>(productionRun));
    
    public partial async Task ProductionRunDeleted(ProductionRun productionRun) => 
        await _entityEventStore.Raise<EntityDeletedEvent<ProductionRun>>(new EntityDeletedEvent<ProductionRun>(productionRun));
    
    public partial async Task ProductionRunUpdated(ProductionRun productionRun) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<ProductionRun>>(new EntityUpdatedEvent<ProductionRun>(productionRun));
    
    /// <summary>
    /// Production run totals are forwarded unchecked in created, updated, deleted order.
    /// </summary>
    public partial async Task ProductionRunBulkChanged(int createdCount, int updatedCount, int deletedCount) => 
        await _entityEventStore.Raise<EntitiesChangedEvent<ProductionRun>>(new EntitiesChangedEvent<ProductionRun>(createdCount, updatedCount, deletedCount));
    
    #endregion
    
    #region ReportFiles
    
    /// <summary>
    /// Report files have created, deleted and updated events only.
    /// </summary>
    public partial async Task ReportFileCreated(ReportFile reportFile) => 
        await _entityEventStore.Raise<EntityCreatedEvent<ReportFile>>(new EntityCreatedEvent<ReportFile>(reportFile));
    
    public partial async Task ReportFileDeleted(ReportFile reportFile) => 
        await _entityEventStore.Raise<EntityDeletedEvent<ReportFile>>(new EntityDeletedEvent<ReportFile>(reportFile));
    
    public partial async Task ReportFileUpdated(ReportFile reportFile) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<ReportFile>>(new EntityUpdatedEvent<ReportFile>(reportFile));
    
    #endregion
    
    #region Series
    
    /// <summary>
    /// Series follows the three-event pattern, with the Series type used as both the argument and
    /// the generic parameter.
    /// </summary>
    public partial async Task SeriesCreated(Series series) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Series>>(new EntityCreatedEvent<Series>(series));
    
    public partial async Task SeriesDeleted(Series series) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Series>>(new EntityDeletedEvent<Series>(series));
    
    public partial async Task SeriesUpdated(Series series) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Series>>(new EntityUpdatedEvent<Series>(series));
    
    #endregion
    
    #region Suppliers
    
    /// <summary>
    /// Suppliers have all three single-entity events and a bulk handler.
    /// </summary>
    public partial async Task SupplierCreated(Supplier supplier) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Supplier>>(new EntityCreatedEvent<Supplier>(supplier));
    
    public partial async Task SupplierDeleted(Supplier supplier) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Supplier>>(new EntityDeletedEvent<Supplier>(supplier));
    
    public partial async Task SupplierUpdated(Supplier supplier) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Supplier>>(new EntityUpdatedEvent<Supplier>(supplier));
    
    /// <summary>
    /// Supplier totals are passed in created, updated, deleted order, like the other bulk handlers.
    /// </summary>
    public partial async Task SupplierBulkChanged(int createdCount, int updatedCount, int deletedCount) => 
        await _entityEventStore.Raise<EntitiesChangedEvent<Supplier>>(new EntitiesChangedEvent<Supplier>(createdCount, updatedCount, deletedCount));
    
    #endregion
    
    #region TerminalTemplates
    
    /// <summary>
    /// Terminal templates have created, deleted and updated events; these are typed separately from
    /// the Terminal events below.
    /// </summary>
    public partial async Task TerminalTemplateCreated(TerminalTemplate terminalTemplate) => 
        await _entityEventStore.Raise<EntityCreatedEvent<TerminalTemplate>>(new EntityCreatedEvent<TerminalTemplate>(terminalTemplate));
    
    public partial async Task TerminalTemplateDeleted(TerminalTemplate terminalTemplate) => 
        await _entityEventStore.Raise<EntityDeletedEvent<TerminalTemplate>>(new EntityDeletedEvent<TerminalTemplate>(terminalTemplate));
    
    public partial async Task TerminalTemplateUpdated(TerminalTemplate terminalTemplate) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<TerminalTemplate>>(new EntityUpdatedEvent<TerminalTemplate>(terminalTemplate));
    
    #endregion
    
    #region Terminals
    
    /// <summary>
    /// Connection changes are not lifecycle events. They use the non-generic
    /// TerminalConnectedEvent, and this method is not partial, unlike the created, deleted and
    /// updated handlers around it.
    /// </summary>
    public async Task TerminalConnected(Terminal terminal) => 
        await _entityEventStore.Raise<TerminalConnectedEvent>(new TerminalConnectedEvent(terminal));
    
    /// <summary>
    /// Terminal lifecycle events use the same generic wrappers as other entities, so
    /// EntityCreatedEvent&lt;Terminal&gt; differs from TerminalConnectedEvent.
    /// </summary>
    public partial async Task TerminalCreated(Terminal terminal) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Terminal>>(new EntityCreatedEvent<Terminal>(terminal));
    
    public partial async Task TerminalDeleted(Terminal terminal) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Terminal>>(new EntityDeletedEvent<Terminal>(terminal));

    /// <summary>
    /// The counterpart of TerminalConnected: it wraps the terminal in TerminalDisconnectedEvent and
    /// awaits Raise in the same way.
    /// </summary>
    public async Task TerminalDisconnected(Terminal terminal) => 
        await _entityEventStore.Raise<TerminalDisconnectedEvent>(new TerminalDisconnectedEvent(terminal));
    
    public partial async Task TerminalUpdated(Terminal terminal) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Terminal>>(new EntityUpdatedEvent<Terminal>(terminal));
    
    #endregion
    
    #region TradeLots
    
    /// <summary>
    /// Trade lots are raised under the TradeLot type, separate from the Lot events above.
    /// </summary>
    public partial async Task TradeLotCreated(TradeLot tradeLot) => 
        await _entityEventStore.Raise<EntityCreatedEvent<TradeLot>>(new EntityCreatedEvent<TradeLot>(tradeLot));
    
    public partial async Task TradeLotDeleted(TradeLot tradeLot) => 
        await _entityEventStore.Raise<EntityDeletedEvent<TradeLot>>(new EntityDeletedEvent<TradeLot>(tradeLot));
    
    public partial async Task TradeLotUpdated(TradeLot tradeLot) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<TradeLot>>(new EntityUpdatedEvent<TradeLot>(tradeLot));
    
    #endregion
    
    #region UOMs
    
    /// <summary>
    /// UOM entities follow the three-event pattern with UOM as the generic parameter.
    /// </summary>
    public partial async Task UOMCreated(UOM uom) => 
        await _entityEventStore.Raise<EntityCreatedEvent<UOM>>(new EntityCreatedEvent<UOM>(uom));
    
    public partial async Task UOMDeleted(UOM uom) => 
        await _entityEventStore.Raise<EntityDeletedEvent<UOM>>(new EntityDeletedEvent<UOM>(uom));
    
    public partial async Task UOMUpdated(UOM uom) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<UOM>>(new EntityUpdatedEvent<UOM>(uom));
    
    #endregion
    
    #region Users
    
    /// <summary>
    /// Users have created, deleted and updated events and no bulk handler.
    /// </summary>
    public partial async Task UserCreated(User user) => 
        await _entityEventStore.Raise<EntityCreatedEvent<User>>(new EntityCreatedEvent<User>(user));
    
    public partial async Task UserDeleted(User user) => 
        await _entityEventStore.Raise<EntityDeletedEvent<User>>(new EntityDeletedEvent<User>(user));
    
    public partial async Task UserUpdated(User user) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<User>>(new EntityUpdatedEvent<User>(user));
    
    #endregion
    
    #region Vehicles
    
    /// <summary>
    /// Vehicles have all three single-entity events plus a bulk handler.
    /// </summary>
    public partial async Task VehicleCreated(Vehicle vehicle) => 
        await _entityEventStore.Raise<EntityCreatedEvent<Vehicle>>(new EntityCreatedEvent<Vehicle>(vehicle));
    
    public partial async Task VehicleDeleted(Vehicle vehicle) => 
        await _entityEventStore.Raise<EntityDeletedEvent<Vehicle>>(new EntityDeletedEvent<Vehicle>(vehicle));
    
    public partial async Task VehicleUpdated(Vehicle vehicle) => 
        await _entityEventStore.Raise<EntityUpdatedEvent<Vehicle>>(new EntityUpdatedEvent<Vehicle>(vehicle));
    
    /// <summary>
    /// Vehicle totals are forwarded unchecked in created, updated, deleted order, the same layout
    /// every bulk handler in this class uses.
    /// </summary>
    public partial async Task VehicleBulkChanged(int createdCount, int updatedCount, int deletedCount) => 
        await _entityEventStore.Raise<EntitiesChangedEvent<Vehicle>>(new EntitiesChangedEvent<Vehicle>(createdCount, updatedCount, deletedCount));
    
    #endregion
    
    // Other methods
    public Task ReconnectComplete() => Task.CompletedTask;
    /// <summary>
    /// Like ReconnectComplete above, this does no work and raises no event. It returns an already
    /// completed task, so awaiting it finishes at once.
    /// </summary>
    public Task ReconnectLost() => Task.CompletedTask;
}
