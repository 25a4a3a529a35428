/*
 * Connects the shared hub contract to a SignalR HubConnection in both directions.
 * RegisterSharedInterfacesIApiHubClientAutoGen subscribes each IApiHubClientAutoGen callback under
 * its member name and returns the subscriptions, which CallbackProviderRegistration keeps. In
 * GeneratedIApiHub, each call becomes InvokeCoreAsync, with the method's own name as the hub
 * target and its parameters, in declared order, as the argument array. The server's reply is
 * returned deserialized to the declared type. All calls share the one connection given to the
 * constructor and pass no cancellation token, and that connection must be started, since SignalR
 * refuses to invoke on an inactive connection.
 */
#nullable enable
namespace Shared.Client.Proxies
{
    using System;
    using Microsoft.AspNetCore.SignalR.Client;
    using NuGet.Versioning;
    using Shared.Common;
    using Shared.Data.Common;
    using Shared.Data.Entities;
    using Shared.Data.Filters;
    using Shared.Data.Models;
    using Shared.Data.ValueObjects;
    using Shared.Interfaces;

    public static partial class HubConnectionExtensions
    {
        /// <summary>
        /// Binds every callback of the provider under nameof of the interface member, so the server
        /// must send exactly that name, and On's type arguments tell SignalR what each argument is
        /// deserialized into. GenericEntityUpdated is bound with BaseEntity, so its payload goes
        /// through the "$type" lookup of BaseEntityConverter when the hub uses those options.
        /// </summary>
        private static IDisposable[] RegisterSharedInterfacesIApiHubClientAutoGen(HubConnection connection, IApiHubClientAutoGen provider)
        {
            // One subscription per binding, in listing order; disposing a subscription removes
            // that handler, and this array is the only handle on them, so whoever receives it
            // decides when the callbacks stop. ReconnectComplete and ReconnectLost take no
            // arguments.
            return new IDisposable[]
            {
                connection.On<Carrier>(nameof(provider.CarrierCreated), provider.CarrierCreated),
                connection.On<Carrier>(nameof(provider.CarrierDeleted), provider.CarrierDeleted),
                connection.On<Carrier>(nameof(provider.CarrierUpdated), provider.CarrierUpdated),
                connection.On<int, int, int>(nameof(provider.CarrierBulkChanged), provider.CarrierBulkChanged),
                connection.On<Company>(nameof(provider.CompanyUpdated), provider.CompanyUpdated),
                connection.On<Customer>(nameof(provider.CustomerCreated), provider.CustomerCreated),
                connection.On<Customer>(nameof(provider.CustomerDeleted), provider.CustomerDeleted),
                connection.On<Customer>(nameof(provider.CustomerUpdated), provider.CustomerUpdated),
                connection.On<int, int, int>(nameof(provider.CustomerBulkChanged), provider.CustomerBulkChanged),
                connection.On<DocumentLease>(nameof(provider.DocumentLeaseCreated), provider.DocumentLeaseCreated),
                connection.On<DocumentLease>(nameof(provider.DocumentLeaseDeleted), provider.DocumentLeaseDeleted),
                connection.On<DocumentLease>(nameof(provider.DocumentLeaseUpdated), provider.DocumentLeaseUpdated),
                connection.On<Document>(nameof(provider.DocumentCreated), provider.DocumentCreated),
                connection.On<Document>(nameof(provider.DocumentUpdated), provider.DocumentUpdated),
                connection.On<Driver>(nameof(provider.DriverCreated), provider.DriverCreated),
                connection.On<Driver>(nameof(provider.DriverDeleted), provider.DriverDeleted),
                connection.On<Driver>(nameof(provider.DriverUpdated), provider.DriverUpdated),
                connection.On<int, int, int>(nameof(provider.DriverBulkChanged), provider.DriverBulkChanged),
                connection.On<EggGraderProduct>(nameof(provider.EggGraderProductCreated), provider.EggGraderProductCreated),
                connection.On<EggGraderProduct>(nameof(provider.EggGraderProductDeleted), provider.EggGraderProductDeleted),
                connection.On<EggGraderProduct>(nameof(provider.EggGraderProductUpdated), provider.EggGraderProductUpdated),
                connection.On<EggGrader>(nameof(provider.EggGraderCreated), provider.EggGraderCreated),
                connection.On<EggGrader>(nameof(provider.EggGraderDeleted), provider.EggGraderDeleted),
                connection.On<EggGrader>(nameof(provider.EggGraderUpdated), provider.EggGraderUpdated),
                connection.On<EggSize>(nameof(provider.EggSizeCreated), provider.EggSizeCreated),
                connection.On<EggSize>(nameof(provider.EggSizeDeleted), provider.EggSizeDeleted),
                connection.On<EggSize>(nameof(provider.EggSizeUpdated), provider.EggSizeUpdated),
                connection.On<Employee>(nameof(provider.EmployeeCreated), provider.EmployeeCreated),
                connection.On<Employee>(nameof(provider.EmployeeDeleted), provider.EmployeeDeleted),
                connection.On<Employee>(nameof(provider.EmployeeUpdated), provider.EmployeeUpdated),
                connection.On<int, int, int>(nameof(provider.EmployeeBulkChanged), provider.EmployeeBulkChanged),
                connection.On<BaseEntity>(nameof(provider.GenericEntityUpdated), provider.GenericEntityUpdated),
                connection.On<HandlingUnitType>(nameof(provider.HandlingUnitTypeCreated), provider.HandlingUnitTypeCreated),
                connection.On<HandlingUnitType>(nameof(provider.HandlingUnitTypeDeleted), provider.HandlingUnitTypeDeleted),
                connection.On<HandlingUnitType>(nameof(provider.HandlingUnitTypeUpdated), provider.HandlingUnitTypeUpdated),
                connection.On<HandlingUnit>(nameof(provider.HandlingUnitCreated), provider.HandlingUnitCreated),
                connection.On<HandlingUnit>(nameof(provider.HandlingUnitUpdated), provider.HandlingUnitUpdated),
                connection.On<LocationType>(nameof(provider.LocationTypeCreated), provider.LocationTypeCreated),
                connection.On<LocationType>(nameof(provider.LocationTypeDeleted), provider.LocationTypeDeleted),
                connection.On<LocationType>(nameof(provider.LocationTypeUpdated), provider.LocationTypeUpdated),
                connection.On<Location>(nameof(provider.LocationCreated), provider.LocationCreated),
                connection.On<Location>(nameof(provider.LocationDeleted), provider.LocationDeleted),
                connection.On<Location>(nameof(provider.LocationUpdated), provider.LocationUpdated),
                connection.On<Lot>(nameof(provider.LotCreated), provider.LotCreated),
                connection.On<Lot>(nameof(provider.LotDeleted), provider.LotDeleted),
                connection.On<Lot>(nameof(provider.LotUpdated), provider.LotUpdated),
                connection.On<PackSpec>(nameof(provider.PackSpecCreated), provider.PackSpecCreated),
                connection.On<PackSpec>(nameof(provider.PackSpecDeleted), provider.PackSpecDeleted),
                connection.On<PackSpec>(nameof(provider.PackSpecUpdated), provider.PackSpecUpdated),
                connection.On<ProductHandlingUnitTypeMapping>(nameof(provider.ProductHandlingUnitTypeMappingCreated), provider.ProductHandlingUnitTypeMappingCreated),
                connection.On<ProductHandlingUnitTypeMapping>(nameof(provider.ProductHandlingUnitTypeMappingDeleted), provider.ProductHandlingUnitTypeMappingDeleted),
                connection.On<ProductHandlingUnitTypeMapping>(nameof(provider.ProductHandlingUnitTypeMappingUpdated), provider.ProductHandlingUnitTypeMappingUpdated),
                connection.On<ProductPackagingType>(nameof(provider.ProductPackagingTypeCreated), provider.ProductPackagingTypeCreated),
                connection.On<ProductPackagingType>(nameof(provider.ProductPackagingTypeDeleted), provider.ProductPackagingTypeDeleted),
                connection.On<ProductPackagingType>(nameof(provider.ProductPackagingTypeUpdated), provider.ProductPackagingTypeUpdated),
                connection.On<Product>(nameof(provider.ProductCreated), provider.ProductCreated),
                connection.On<Product>(nameof(provider.ProductDeleted), provider.ProductDeleted),
                connection.On<Product>(nameof(provider.ProductUpdated), provider.ProductUpdated),
                connection.On<int, int, int>(nameof(provider.ProductBulkChanged), provider.ProductBulkChanged),
                connection.On<ProductionRun>(nameof(provider.ProductionRunCreated), provider.ProductionRunCreated),
                connection.On<ProductionRun>(nameof(provider.ProductionRunDeleted), provider.ProductionRunDeleted),
                connection.On<ProductionRun>(nameof(provider.ProductionRunUpdated), provider.ProductionRunUpdated),
                connection.On<int, int, int>(nameof(provider.ProductionRunBulkChanged), provider.ProductionRunBulkChanged),
                connection.On<ReportFile>(nameof(provider.ReportFileCreated), provider.ReportFileCreated),
                connection.On<ReportFile>(nameof(provider.ReportFileDeleted), provider.ReportFileDeleted),
                connection.On<ReportFile>(nameof(provider.ReportFileUpdated), provider.ReportFileUpdated),
                connection.On<Series>(nameof(provider.SeriesCreated), provider.SeriesCreated),
                connection.On<Series>(nameof(provider.SeriesDeleted), provider.SeriesDeleted),
                connection.On<Series>(nameof(provider.SeriesUpdated), provider.SeriesUpdated),
                connection.On<Supplier>(nameof(provider.SupplierCreated), provider.SupplierCreated),
                connection.On<Supplier>(nameof(provider.SupplierDeleted), provider.SupplierDeleted),
                connection.On<Supplier>(nameof(provider.SupplierUpdated), provider.SupplierUpdated),
                connection.On<int, int, int>(nameof(provider.SupplierBulkChanged), provider.SupplierBulkChanged),
                connection.On<TerminalTemplate>(nameof(provider.TerminalTemplateCreated), provider.TerminalTemplateCreated),
                connection.On<TerminalTemplate>(nameof(provider.TerminalTemplateDeleted), provider.TerminalTemplateDeleted),
                connection.On<TerminalTemplate>(nameof(provider.TerminalTemplateUpdated), provider.TerminalTemplateUpdated),
                connection.On<Terminal>(nameof(provider.TerminalConnected), provider.TerminalConnected),
                connection.On<Terminal>(nameof(provider.TerminalCreated), provider.TerminalCreated),
                connection.On<Terminal>(nameof(provider.TerminalDeleted), provider.TerminalDeleted),
                connection.On<Terminal>(nameof(provider.TerminalDisconnected), provider.TerminalDisconnected),
                connection.On<Terminal>(nameof(provider.TerminalUpdated), provider.TerminalUpdated),
                connection.On<TradeLot>(nameof(provider.TradeLotCreated), provider.TradeLotCreated),
                connection.On<TradeLot>(nameof(provider.TradeLotDeleted), provider.TradeLotDeleted),
                connection.On<TradeLot>(nameof(provider.TradeLotUpdated), provider.TradeLotUpdated),
                connection.On<UOM>(nameof(provider.UOMCreated), provider.UOMCreated),
                connection.On<UOM>(nameof(provider.UOMDeleted), provider.UOMDeleted),
                connection.On<UOM>(nameof(provider.UOMUpdated), provider.UOMUpdated),
                connection.On<User>(nameof(provider.UserCreated), provider.UserCreated),
                connection.On<User>(nameof(provider.UserDeleted), provider.UserDeleted),
                connection.On<User>(nameof(provider.UserUpdated), provider.UserUpdated),
                connection.On<Vehicle>(nameof(provider.VehicleCreated), provider.VehicleCreated),
                connection.On<Vehicle>(nameof(provider.VehicleDeleted), provider.VehicleDeleted),
                connection.On<Vehicle>(nameof(provider.VehicleUpdated), provider.VehicleUpdated),
                connection.On<int, int, int>(nameof(provider.VehicleBulkChanged), provider.VehicleBulkChanged),
                connection.On(nameof(provider.ReconnectComplete), provider.ReconnectComplete),
                connection.On(nameof(provider.ReconnectLost), provider.ReconnectLost),
            };
        }

        private sealed partial class CallbackProviderRegistration
        {
            /// <summary>
            /// Keeps the subscriptions returned by RegisterSharedInterfacesIApiHubClientAutoGen;
            /// only the array reference is stored, so later changes to that array show through
            /// here.
            /// </summary>
            public CallbackProviderRegistration(IDisposable[] registrations)
            {
                this.registrations = registrations;
            }
        }

        private sealed partial class GeneratedIApiHub
        {
            /// <summary>
            /// Every proxy method below invokes on this one connection; none of them starts, stops
            /// or disposes it, so its lifetime stays with the caller.
            /// </summary>
            public GeneratedIApiHub(HubConnection connection)
            {
                this.connection = connection;
            }

            /// <summary>
            /// Sends includes then includeDeleted, the order the server method must declare, since
            /// SignalR binds arguments by position; the target name comes from nameof.
            /// </summary>
            public Task<List<ActivityStatus>> ActivityStatus_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ActivityStatus>>(nameof(ActivityStatus_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Sends username then password; the reply is a nullable tuple, so a null reply comes
            /// back as null, and a filled one puts the User in Item1 and the string in Item2.
            /// </summary>
            public Task<(User user, string lastError)?> Auth_Login(string username, string password) =>
                connection.InvokeCoreAsync<(User user, string lastError)?>(nameof(Auth_Login), new object?[] { username, password }, cancellationToken: default);

            /// <summary>
            /// Same reply shape as Auth_Login, from the PIN code alone; the argument array has one
            /// element, so the server target must take exactly one parameter.
            /// </summary>
            public Task<(User user, string lastError)?> Auth_LoginWithPinCode(string pinCode) =>
                connection.InvokeCoreAsync<(User user, string lastError)?>(nameof(Auth_LoginWithPinCode), new object?[] { pinCode }, cancellationToken: default);

            /// <summary>
            /// A null includes array is still sent, as a null argument; the reply is read as
            /// List&lt;BOM&gt;.
            /// </summary>
            public Task<List<BOM>> BOM_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<BOM>>(nameof(BOM_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Id first, includes second; the ? on BOM is an annotation only, so a null from the
            /// server reaches the caller whatever the declared type.
            /// </summary>
            public Task<BOM?> BOM_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<BOM?>(nameof(BOM_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// Takes the product's id rather than the BOM's own; both are Guids, so passing the
            /// wrong one still compiles.
            /// </summary>
            public Task<List<BOM>> BOM_GetByProductIdAsync(Guid productId, string[] includes) =>
                connection.InvokeCoreAsync<List<BOM>>(nameof(BOM_GetByProductIdAsync), new object?[] { productId, includes }, cancellationToken: default);

            /// <summary>
            /// The whole BOM is serialized as the single argument, and the reply is deserialized
            /// into a new object, so values the server sets appear only on the returned instance.
            /// </summary>
            public Task<BOM> BOM_AddAsync(BOM bom) =>
                connection.InvokeCoreAsync<BOM>(nameof(BOM_AddAsync), new object?[] { bom }, cancellationToken: default);

            /// <summary>
            /// As with BOM_AddAsync, use the returned BOM: the reply does not update the argument
            /// in place.
            /// </summary>
            public Task<BOM> BOM_UpdateAsync(BOM bom) =>
                connection.InvokeCoreAsync<BOM>(nameof(BOM_UpdateAsync), new object?[] { bom }, cancellationToken: default);

            /// <summary>
            /// The reply is read as bool; if the server method throws, this task fails with a
            /// HubException instead of returning false.
            /// </summary>
            public Task<bool> BOM_DeleteAsync(BOM bom) =>
                connection.InvokeCoreAsync<bool>(nameof(BOM_DeleteAsync), new object?[] { bom }, cancellationToken: default);

            /// <summary>
            /// The reply is a fresh Carrier deserialized from the server; the one passed in keeps
            /// the values it had before the call.
            /// </summary>
            public Task<Carrier> Carrier_AddAsync(Carrier carrier) =>
                connection.InvokeCoreAsync<Carrier>(nameof(Carrier_AddAsync), new object?[] { carrier }, cancellationToken: default);

            /// <summary>
            /// Sends the whole Carrier, not just its id, so everything the serializer reaches from
            /// it travels with the call.
            /// </summary>
            public Task<bool> Carrier_DeleteAsync(Carrier carrier) =>
                connection.InvokeCoreAsync<bool>(nameof(Carrier_DeleteAsync), new object?[] { carrier }, cancellationToken: default);

            /// <summary>
            /// Code then includes; a null reply from the server comes back as a null Carrier.
            /// </summary>
            public Task<Carrier?> Carrier_FindByCodeAsync(string code, string[] includes) =>
                connection.InvokeCoreAsync<Carrier?>(nameof(Carrier_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// The Guid id travels in its string form, followed by includes in the same argument
            /// array.
            /// </summary>
            public Task<Carrier?> Carrier_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<Carrier?>(nameof(Carrier_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// Like Carrier_FindByCodeAsync but matched on vatNumber; the string goes as passed,
            /// with no trimming or case change on this side.
            /// </summary>
            public Task<Carrier?> Carrier_FindByVatNumberAsync(string vatNumber, string[] includes) =>
                connection.InvokeCoreAsync<Carrier?>(nameof(Carrier_FindByVatNumberAsync), new object?[] { vatNumber, includes }, cancellationToken: default);

            /// <summary>
            /// Sends filter, includes and includeDeleted in that order; the server method must
            /// declare the same order, as SignalR binds by position and not by parameter name.
            /// </summary>
            public Task<List<Carrier>> Carrier_GetAllAsync(CarrierFilter filter, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Carrier>>(nameof(Carrier_GetAllAsync), new object?[] { filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// orderCriteria may be null and is then sent as a null argument; when given, each
            /// criterion in the list is serialized in turn.
            /// </summary>
            public Task<Carrier?> Carrier_GetFirstAsync(List<OrderCriterion<Carrier>>? orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Carrier?>(nameof(Carrier_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same two arguments as Carrier_GetFirstAsync; only the target name differs, so the
            /// server tells the two calls apart by name alone.
            /// </summary>
            public Task<Carrier?> Carrier_GetLastAsync(List<OrderCriterion<Carrier>>? orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Carrier?>(nameof(Carrier_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId comes first, before the ordering, so the server receives the current
            /// record's id as its first parameter.
            /// </summary>
            public Task<Carrier?> Carrier_GetNextAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Carrier?>(nameof(Carrier_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Five arguments: page number and size first, then search, filter and includes; a null
            /// search is sent as null, not as an empty string.
            /// </summary>
            public Task<PaginatedResult<Carrier>> Carrier_GetPaginatedAsync(int pageNumber, int pageSize, string? search, CarrierFilter filter, string[] includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Carrier>>(nameof(Carrier_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, filter, includes }, cancellationToken: default);

            /// <summary>
            /// Differs from Carrier_GetPaginatedAsync only in its fourth argument, a list of
            /// SerializableOrderCriterion instead of a CarrierFilter, and in its target name.
            /// </summary>
            public Task<PaginatedResult<Carrier>> Carrier_GetPaginated2Async(int pageNumber, int pageSize, string? search, List<SerializableOrderCriterion>? serializableCriteria, string[] includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Carrier>>(nameof(Carrier_GetPaginated2Async), new object?[] { pageNumber, pageSize, search, serializableCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors Carrier_GetNextAsync argument for argument; the name alone selects the
            /// server method.
            /// </summary>
            public Task<Carrier?> Carrier_GetPreviousAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Carrier?>(nameof(Carrier_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Under System.Text.Json a Utc DateTime is written with a trailing Z, a Local one with
            /// its offset and an Unspecified one with neither, so the Kind of dateTime decides what
            /// the server receives.
            /// </summary>
            public Task<List<Carrier>> Carrier_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Carrier>>(nameof(Carrier_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Tuple element names never reach the wire: the reply's first item lands in created
            /// and the second in updated, by position only.
            /// </summary>
            public Task<(int created, int updated)> Carrier_SaveManyAsync(List<Carrier> carriers) =>
                connection.InvokeCoreAsync<(int created, int updated)>(nameof(Carrier_SaveManyAsync), new object?[] { carriers }, cancellationToken: default);

            /// <summary>
            /// The updated Carrier comes back as a new object; callers holding the old one must
            /// replace it to see what the server changed.
            /// </summary>
            public Task<Carrier> Carrier_UpdateAsync(Carrier carrier) =>
                connection.InvokeCoreAsync<Carrier>(nameof(Carrier_UpdateAsync), new object?[] { carrier }, cancellationToken: default);

            /// <summary>
            /// Array.Empty sends no arguments, so the server target must take none; SignalR rejects
            /// an invocation whose argument count does not match.
            /// </summary>
            public Task<Company> Company_GetAsync() =>
                connection.InvokeCoreAsync<Company>(nameof(Company_GetAsync), Array.Empty<object?>(), cancellationToken: default);

            /// <summary>
            /// The Company reply carries no ? but may still be null at run time, since reference
            /// annotations have no effect on deserialization.
            /// </summary>
            public Task<Company> Company_UpdateAsync(Company company) =>
                connection.InvokeCoreAsync<Company>(nameof(Company_UpdateAsync), new object?[] { company }, cancellationToken: default);

            /// <summary>
            /// includes is nullable here; a null value is sent as a null argument after iso2.
            /// </summary>
            public Task<Country> Country_FindByIso2Async(string iso2, string[]? includes) =>
                connection.InvokeCoreAsync<Country>(nameof(Country_FindByIso2Async), new object?[] { iso2, includes }, cancellationToken: default);

            /// <summary>
            /// Country has no filter argument; includes and includeDeleted are the whole request,
            /// in that order.
            /// </summary>
            public Task<List<Country>> Country_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Country>>(nameof(Country_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The reply is deserialized into a new Customer; values set on the server show only on
            /// that returned object.
            /// </summary>
            public Task<Customer> Customer_AddAsync(Customer customer) =>
                connection.InvokeCoreAsync<Customer>(nameof(Customer_AddAsync), new object?[] { customer }, cancellationToken: default);

            /// <summary>
            /// The task completes with the server's bool; if the connection closes before the
            /// reply, the task fails instead.
            /// </summary>
            public Task<bool> Customer_DeleteAsync(Customer customer) =>
                connection.InvokeCoreAsync<bool>(nameof(Customer_DeleteAsync), new object?[] { customer }, cancellationToken: default);

            /// <summary>
            /// Code then includes; no cancellation token is passed, so the caller cannot give up
            /// waiting early.
            /// </summary>
            public Task<Customer?> Customer_FindByCodeAsync(string code, string[]? includes) =>
                connection.InvokeCoreAsync<Customer?>(nameof(Customer_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// Same shape as Carrier_FindByIdAsync, except that includes may be null and is then
            /// sent as null.
            /// </summary>
            public Task<Customer?> Customer_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<Customer?>(nameof(Customer_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// vatNumber travels as a plain string; nothing on this side trims or reformats it
            /// before sending.
            /// </summary>
            public Task<Customer?> Customer_FindByVatNumberAsync(string vatNumber, string[]? includes) =>
                connection.InvokeCoreAsync<Customer?>(nameof(Customer_FindByVatNumberAsync), new object?[] { vatNumber, includes }, cancellationToken: default);

            /// <summary>
            /// filter and includes may each go as null; includeDeleted is a bool and always carries
            /// true or false.
            /// </summary>
            public Task<List<Customer>> Customer_GetAllAsync(CustomerFilter? filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Customer>>(nameof(Customer_GetAllAsync), new object?[] { filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// A null orderCriteria is sent as null; when given, the list is serialized element by
            /// element.
            /// </summary>
            public Task<Customer?> Customer_GetFirstAsync(List<OrderCriterion<Customer>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Customer?>(nameof(Customer_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Differs from Customer_GetFirstAsync only by its target name; both send orderCriteria
            /// then includes.
            /// </summary>
            public Task<Customer?> Customer_GetLastAsync(List<OrderCriterion<Customer>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Customer?>(nameof(Customer_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId leads the argument array, ahead of orderCriteria and includes.
            /// </summary>
            public Task<Customer?> Customer_GetNextAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Customer?>(nameof(Customer_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Declared here before Customer_GetPaginatedAsync; declaration order has no effect,
            /// since each call names its own target.
            /// </summary>
            public Task<PaginatedResult<Customer>> Customer_GetPaginated2Async(int pageNumber, int pageSize, string? search, List<SerializableOrderCriterion>? serializableCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Customer>>(nameof(Customer_GetPaginated2Async), new object?[] { pageNumber, pageSize, search, serializableCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The filter is the fourth argument, between search and includes, as in the Carrier
            /// paging call.
            /// </summary>
            public Task<PaginatedResult<Customer>> Customer_GetPaginatedAsync(int pageNumber, int pageSize, string? search, CustomerFilter? filter, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Customer>>(nameof(Customer_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, filter, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors Customer_GetNextAsync, with currentId first, so the two differ only by
            /// target name.
            /// </summary>
            public Task<Customer?> Customer_GetPreviousAsync(Guid currentId, List<OrderCriterion<Customer>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Customer?>(nameof(Customer_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same dateTime rule as Carrier_GetUpdatedSinceAsync: the value's Kind decides whether
            /// a Z, an offset or neither is written.
            /// </summary>
            public Task<List<Customer>> Customer_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Customer>>(nameof(Customer_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Read by position: the first item goes to inserted and the second to updated,
            /// whatever names the server gives its own tuple.
            /// </summary>
            public Task<(int inserted, int updated)> Customer_SaveManyAsync(List<Customer> customers) =>
                connection.InvokeCoreAsync<(int inserted, int updated)>(nameof(Customer_SaveManyAsync), new object?[] { customers }, cancellationToken: default);

            /// <summary>
            /// The returned Customer is a separate object; the argument is not changed by the
            /// reply.
            /// </summary>
            public Task<Customer> Customer_UpdateAsync(Customer customer) =>
                connection.InvokeCoreAsync<Customer>(nameof(Customer_UpdateAsync), new object?[] { customer }, cancellationToken: default);

            /// <summary>
            /// id then includes; includes is non-nullable by annotation only, and a null passed in
            /// would still be sent.
            /// </summary>
            public Task<Document?> Document_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<Document?>(nameof(Document_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// barcode goes as a string argument, exactly as passed.
            /// </summary>
            public Task<Document?> Document_FindByBarcodeAsync(string barcode, string[] includes) =>
                connection.InvokeCoreAsync<Document?>(nameof(Document_FindByBarcodeAsync), new object?[] { barcode, includes }, cancellationToken: default);

            /// <summary>
            /// Takes the id of a related document, not of the one wanted; both are Guids, so a
            /// mix-up compiles.
            /// </summary>
            public Task<Document?> Document_FindByRelatedDocumentIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<Document?>(nameof(Document_FindByRelatedDocumentIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// Four arguments: search first, then filter, includes and includeDeleted.
            /// </summary>
            public Task<List<Document>> Document_GetAllAsync(string? search, DocumentFilter? filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Document>>(nameof(Document_GetAllAsync), new object?[] { search, filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Only an int crosses the wire; unlike Document_GetAllAsync, no search argument is
            /// part of this request.
            /// </summary>
            public Task<int> Document_GetCountAsync(DocumentFilter? filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<int>(nameof(Document_GetCountAsync), new object?[] { filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Takes one id and reads back a list of Document, so a single call can return several
            /// records.
            /// </summary>
            public Task<List<Document>> Document_GetDocumentWithRelatedList(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<List<Document>>(nameof(Document_GetDocumentWithRelatedList), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// documentTypeId and seriesId come before the ordering; both are plain Guids here and
            /// cannot be sent as null.
            /// </summary>
            public Task<Document?> Document_GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Document?>(nameof(Document_GetFirstAsync), new object?[] { documentTypeId, seriesId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same four arguments as Document_GetFirstAsync, in the same order.
            /// </summary>
            public Task<Document?> Document_GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Document?>(nameof(Document_GetLastAsync), new object?[] { documentTypeId, seriesId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Both ids are Guid? and may go as null; the reply is DateTime?, so a null reply
            /// becomes a null value rather than an error.
            /// </summary>
            public Task<DateTime?> Document_GetLastDateAsync(Guid? documentTypeId, Guid? seriesId) =>
                connection.InvokeCoreAsync<DateTime?>(nameof(Document_GetLastDateAsync), new object?[] { documentTypeId, seriesId }, cancellationToken: default);

            /// <summary>
            /// Sends seriesId, destinationLocationId and includeDeleted; the nullable DateTime
            /// reply can carry null.
            /// </summary>
            public Task<DateTime?> Document_GetLastUpdatedAtAsync(Guid? seriesId, Guid? destinationLocationId, bool includeDeleted) =>
                connection.InvokeCoreAsync<DateTime?>(nameof(Document_GetLastUpdatedAtAsync), new object?[] { seriesId, destinationLocationId, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Five arguments: type, series, current id, ordering, includes; swapping the three
            /// Guids still compiles, because they share a type.
            /// </summary>
            public Task<Document?> Document_GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Document?>(nameof(Document_GetNextAsync), new object?[] { documentTypeId, seriesId, currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The last argument is named includeProperties here, but it fills the same positional
            /// slot the server reads as its fourth parameter.
            /// </summary>
            public Task<PaginatedResult<Document>> Document_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includeProperties) =>
                connection.InvokeCoreAsync<PaginatedResult<Document>>(nameof(Document_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includeProperties }, cancellationToken: default);

            /// <summary>
            /// Unlike the other paging calls, the type and series ids come before pageNumber and
            /// pageSize in the argument array.
            /// </summary>
            public Task<PaginatedResult<Document>> Document_GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize, string? search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Document>>(nameof(Document_GetPaginatedOfTypeAndSeriesAsync), new object?[] { documentTypeId, seriesId, pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors Document_GetNextAsync; the three Guids again share a type, so the compiler
            /// does not check their order.
            /// </summary>
            public Task<Document?> Document_GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Document?>(nameof(Document_GetPreviousAsync), new object?[] { documentTypeId, seriesId, currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// dateTime first, then the two optional ids, includes and includeDeleted; the Kind of
            /// dateTime shapes its JSON form as for the other GetUpdatedSinceAsync calls.
            /// </summary>
            public Task<List<Document>> Document_GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId, Guid? destinationLocationId, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Document>>(nameof(Document_GetUpdatedSinceAsync), new object?[] { dateTime, seriesId, destinationLocationId, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The whole Document is sent, including whatever related objects the serializer
            /// reaches from it.
            /// </summary>
            public Task<Document> Document_SaveDocumentAsync(Document document) =>
                connection.InvokeCoreAsync<Document>(nameof(Document_SaveDocumentAsync), new object?[] { document }, cancellationToken: default);

            /// <summary>
            /// A null documentStatusCode is sent as a null argument; the reply is the Document as
            /// the server returns it.
            /// </summary>
            public Task<Document> Document_SetDocumentStatusAsync(Guid documentId, string? documentStatusCode) =>
                connection.InvokeCoreAsync<Document>(nameof(Document_SetDocumentStatusAsync), new object?[] { documentId, documentStatusCode }, cancellationToken: default);

            /// <summary>
            /// Sends a list and reads back a list; nothing here pairs the returned items with the
            /// ones sent.
            /// </summary>
            public Task<List<Document>> Document_SyncManyAsync(List<Document> documents) =>
                connection.InvokeCoreAsync<List<Document>>(nameof(Document_SyncManyAsync), new object?[] { documents }, cancellationToken: default);

            /// <summary>
            /// documentId comes before terminalId and both are Guids, so the compiler cannot catch
            /// them swapped; ttl follows as a TimeSpan.
            /// </summary>
            public Task<DocumentLease> DocumentLease_AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl) =>
                connection.InvokeCoreAsync<DocumentLease>(nameof(DocumentLease_AcquireAsync), new object?[] { documentId, terminalId, ttl }, cancellationToken: default);

            /// <summary>
            /// Sends the lease object itself plus the new ttl, rather than the document and
            /// terminal ids.
            /// </summary>
            public Task<DocumentLease> DocumentLease_RenewAsync(DocumentLease documentLease, TimeSpan ttl) =>
                connection.InvokeCoreAsync<DocumentLease>(nameof(DocumentLease_RenewAsync), new object?[] { documentLease, ttl }, cancellationToken: default);

            /// <summary>
            /// The reply is a bool; a server-side exception arrives as a HubException, not as
            /// false.
            /// </summary>
            public Task<bool> DocumentLease_ReleaseAsync(DocumentLease documentLease) =>
                connection.InvokeCoreAsync<bool>(nameof(DocumentLease_ReleaseAsync), new object?[] { documentLease }, cancellationToken: default);

            /// <summary>
            /// The only argument is documentId; a null reply comes back as a null lease.
            /// </summary>
            public Task<DocumentLease?> DocumentLease_FindByDocumentIdAsync(Guid documentId) =>
                connection.InvokeCoreAsync<DocumentLease?>(nameof(DocumentLease_FindByDocumentIdAsync), new object?[] { documentId }, cancellationToken: default);

            /// <summary>
            /// Takes no arguments, hence Array.Empty; the reply is read as
            /// IReadOnlyCollection&lt;DocumentLease&gt;, which the serializer fills with a list.
            /// </summary>
            public Task<IReadOnlyCollection<DocumentLease>> DocumentLease_GetActiveAsync() =>
                connection.InvokeCoreAsync<IReadOnlyCollection<DocumentLease>>(nameof(DocumentLease_GetActiveAsync), Array.Empty<object?>(), cancellationToken: default);

            /// <summary>
            /// Same arguments as DocumentLease_AcquireAsync, in the same order; only the target
            /// name tells the server which one to run.
            /// </summary>
            public Task<DocumentLease> DocumentLease_ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl) =>
                connection.InvokeCoreAsync<DocumentLease>(nameof(DocumentLease_ForceAcquireAsync), new object?[] { documentId, terminalId, ttl }, cancellationToken: default);

            /// <summary>
            /// The DocumentLine comes back deserialized anew; values the server assigns appear only
            /// on the returned line.
            /// </summary>
            public Task<DocumentLine> DocumentLine_AddAsync(DocumentLine documentLine) =>
                connection.InvokeCoreAsync<DocumentLine>(nameof(DocumentLine_AddAsync), new object?[] { documentLine }, cancellationToken: default);

            /// <summary>
            /// documentId then includes; the reply is read as List&lt;DocumentLine&gt;.
            /// </summary>
            public Task<List<DocumentLine>> DocumentLine_GetByDocumentIdAsync(Guid documentId, string[]? includes) =>
                connection.InvokeCoreAsync<List<DocumentLine>>(nameof(DocumentLine_GetByDocumentIdAsync), new object?[] { documentId, includes }, cancellationToken: default);

            /// <summary>
            /// As with DocumentLine_AddAsync, the returned line is a different object from the one
            /// sent.
            /// </summary>
            public Task<DocumentLine> DocumentLine_UpdateAsync(DocumentLine documentLine) =>
                connection.InvokeCoreAsync<DocumentLine>(nameof(DocumentLine_UpdateAsync), new object?[] { documentLine }, cancellationToken: default);

            /// <summary>
            /// Takes a DocumentLine id, not a document id; both are Guids, so passing the wrong one
            /// compiles.
            /// </summary>
            public Task<List<DocumentLineAllocation>> DocumentLineAllocation_GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes) =>
                connection.InvokeCoreAsync<List<DocumentLineAllocation>>(nameof(DocumentLineAllocation_GetByDocumentLineIdAsync), new object?[] { documentLineId, includes }, cancellationToken: default);

            /// <summary>
            /// Code then a nullable includes; a null reply comes back as a null DocumentStatus.
            /// </summary>
            public Task<DocumentStatus?> DocumentStatus_FindByCodeAsync(string code, string[]? includes) =>
                connection.InvokeCoreAsync<DocumentStatus?>(nameof(DocumentStatus_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, the two-argument shape most GetAllAsync calls in this
            /// class share.
            /// </summary>
            public Task<List<DocumentStatus>> DocumentStatus_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<DocumentStatus>>(nameof(DocumentStatus_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// dateTime, includes, includeDeleted: the same three arguments as most
            /// GetUpdatedSinceAsync calls here.
            /// </summary>
            public Task<List<DocumentStatus>> DocumentStatus_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<DocumentStatus>>(nameof(DocumentStatus_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// No filter argument; the list is whatever the server returns for includes and
            /// includeDeleted.
            /// </summary>
            public Task<List<DocumentType>> DocumentType_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<DocumentType>>(nameof(DocumentType_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// As in the other GetUpdatedSinceAsync calls, dateTime leads and its Kind decides how
            /// it is written.
            /// </summary>
            public Task<List<DocumentType>> DocumentType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<DocumentType>>(nameof(DocumentType_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// id then includes; the ? on the reply type marks that a null can come back.
            /// </summary>
            public Task<DocumentTypeDocumentStatusMapping?> DocumentTypeDocumentStatusMapping_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<DocumentTypeDocumentStatusMapping?>(nameof(DocumentTypeDocumentStatusMapping_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// The target name is the full method name, prefix included, so the server method must
            /// carry exactly that name.
            /// </summary>
            public Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<DocumentTypeDocumentStatusMapping>>(nameof(DocumentTypeDocumentStatusMapping_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Selects by documentTypeId; the reply is read as a list of mappings.
            /// </summary>
            public Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes) =>
                connection.InvokeCoreAsync<List<DocumentTypeDocumentStatusMapping>>(nameof(DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync), new object?[] { documentTypeId, includes }, cancellationToken: default);

            /// <summary>
            /// dateTime, includes and includeDeleted, in that order, as the server method must
            /// declare them.
            /// </summary>
            public Task<List<DocumentTypeDocumentStatusMapping>> DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<DocumentTypeDocumentStatusMapping>>(nameof(DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The Driver returned is a separate object from the argument; read values set by the
            /// server from it.
            /// </summary>
            public Task<Driver> Driver_AddAsync(Driver driver) =>
                connection.InvokeCoreAsync<Driver>(nameof(Driver_AddAsync), new object?[] { driver }, cancellationToken: default);

            /// <summary>
            /// The server's bool is the result; a connection that closes before the reply fails the
            /// task instead.
            /// </summary>
            public Task<bool> Driver_DeleteAsync(Driver driver) =>
                connection.InvokeCoreAsync<bool>(nameof(Driver_DeleteAsync), new object?[] { driver }, cancellationToken: default);

            /// <summary>
            /// Code then includes; a null reply comes back as a null Driver.
            /// </summary>
            public Task<Driver?> Driver_FindByCodeAsync(string code, string[]? includes) =>
                connection.InvokeCoreAsync<Driver?>(nameof(Driver_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// Guid id then includes; the id travels in its string form.
            /// </summary>
            public Task<Driver?> Driver_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<Driver?>(nameof(Driver_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// Driver has no filter argument, unlike Carrier_GetAllAsync; includes and
            /// includeDeleted are the whole request.
            /// </summary>
            public Task<List<Driver>> Driver_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Driver>>(nameof(Driver_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// A null orderCriteria is sent as null; when given, each criterion is serialized
            /// whole.
            /// </summary>
            public Task<Driver?> Driver_GetFirstAsync(List<OrderCriterion<Driver>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Driver?>(nameof(Driver_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as Driver_GetFirstAsync; the target name is the only difference on
            /// the wire.
            /// </summary>
            public Task<Driver?> Driver_GetLastAsync(List<OrderCriterion<Driver>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Driver?>(nameof(Driver_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes, the order the server method must
            /// declare.
            /// </summary>
            public Task<Driver?> Driver_GetNextAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Driver?>(nameof(Driver_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Four arguments, with no filter between search and includes, unlike
            /// Carrier_GetPaginatedAsync.
            /// </summary>
            public Task<PaginatedResult<Driver>> Driver_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Driver>>(nameof(Driver_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors Driver_GetNextAsync argument for argument.
            /// </summary>
            public Task<Driver?> Driver_GetPreviousAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Driver?>(nameof(Driver_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same dateTime rule as the other GetUpdatedSinceAsync calls: Utc gets a Z, Local an
            /// offset, Unspecified neither.
            /// </summary>
            public Task<List<Driver>> Driver_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Driver>>(nameof(Driver_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The first item goes to addedCount and the second to updatedCount; only positions
            /// travel, not these names.
            /// </summary>
            public Task<(int addedCount, int updatedCount)> Driver_SaveManyAsync(List<Driver> drivers) =>
                connection.InvokeCoreAsync<(int addedCount, int updatedCount)>(nameof(Driver_SaveManyAsync), new object?[] { drivers }, cancellationToken: default);

            /// <summary>
            /// Returns a new Driver object built from the server's reply.
            /// </summary>
            public Task<Driver> Driver_UpdateAsync(Driver driver) =>
                connection.InvokeCoreAsync<Driver>(nameof(Driver_UpdateAsync), new object?[] { driver }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted; a null includes is sent as a null argument.
            /// </summary>
            public Task<List<EggDefect>> EggDefect_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggDefect>>(nameof(EggDefect_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Same two-argument shape as EggDefect_GetAllAsync, read into List&lt;EggGrade&gt;.
            /// </summary>
            public Task<List<EggGrade>> EggGrade_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggGrade>>(nameof(EggGrade_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The reply type has no ? here, yet a null from the server still comes through as
            /// null, since reference annotations change nothing at run time.
            /// </summary>
            public Task<EggGrader> EggGrader_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<EggGrader>(nameof(EggGrader_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// code may be null and is then sent as a null argument ahead of includes.
            /// </summary>
            public Task<EggGrader> EggGrader_FindByCodeAsync(string? code, string[]? includes) =>
                connection.InvokeCoreAsync<EggGrader>(nameof(EggGrader_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted; the reply is read as List&lt;EggGrader&gt;.
            /// </summary>
            public Task<List<EggGrader>> EggGrader_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggGrader>>(nameof(EggGrader_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// pageNumber, pageSize, search, includes; there is no filter slot in this paging call.
            /// </summary>
            public Task<PaginatedResult<EggGrader>> EggGrader_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<EggGrader>>(nameof(EggGrader_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// dateTime first; its Kind decides whether a Z, an offset or neither is written.
            /// </summary>
            public Task<List<EggGrader>> EggGrader_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggGrader>>(nameof(EggGrader_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Returns the server's EggGrader as a new object, separate from the argument.
            /// </summary>
            public Task<EggGrader> EggGrader_AddAsync(EggGrader eggGrader) =>
                connection.InvokeCoreAsync<EggGrader>(nameof(EggGrader_AddAsync), new object?[] { eggGrader }, cancellationToken: default);

            /// <summary>
            /// The returned EggGrader, not the argument, carries any change the server made.
            /// </summary>
            public Task<EggGrader> EggGrader_UpdateAsync(EggGrader eggGrader) =>
                connection.InvokeCoreAsync<EggGrader>(nameof(EggGrader_UpdateAsync), new object?[] { eggGrader }, cancellationToken: default);

            /// <summary>
            /// If the server method throws, the task fails with a HubException rather than
            /// returning false.
            /// </summary>
            public Task<bool> EggGrader_DeleteAsync(EggGrader eggGrader) =>
                connection.InvokeCoreAsync<bool>(nameof(EggGrader_DeleteAsync), new object?[] { eggGrader }, cancellationToken: default);

            /// <summary>
            /// Sends the whole EggGraderProduct, not just its id, and reads a bool reply.
            /// </summary>
            public Task<bool> EggGraderProduct_DeleteAsync(EggGraderProduct eggGraderProduct) =>
                connection.InvokeCoreAsync<bool>(nameof(EggGraderProduct_DeleteAsync), new object?[] { eggGraderProduct }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, as for the other GetAllAsync calls.
            /// </summary>
            public Task<List<EggGraderProduct>> EggGraderProduct_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggGraderProduct>>(nameof(EggGraderProduct_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Selects by eggGraderId; the reply is read as a list of EggGraderProduct.
            /// </summary>
            public Task<List<EggGraderProduct>> EggGraderProduct_GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes) =>
                connection.InvokeCoreAsync<List<EggGraderProduct>>(nameof(EggGraderProduct_GetByEggGraderIdAsync), new object?[] { eggGraderId, includes }, cancellationToken: default);

            /// <summary>
            /// Sends the EggGraderProduct as it stands and reads back the server's version as a new
            /// object.
            /// </summary>
            public Task<EggGraderProduct> EggGraderProduct_SaveAsync(EggGraderProduct eggGraderProduct) =>
                connection.InvokeCoreAsync<EggGraderProduct>(nameof(EggGraderProduct_SaveAsync), new object?[] { eggGraderProduct }, cancellationToken: default);

            /// <summary>
            /// Returns the mapping as the server sends it back, deserialized into a new instance.
            /// </summary>
            public Task<EggGraderProductionSystemMapping> EggGraderProductionSystemMapping_AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) =>
                connection.InvokeCoreAsync<EggGraderProductionSystemMapping>(nameof(EggGraderProductionSystemMapping_AddAsync), new object?[] { eggGraderProductionSystemMapping }, cancellationToken: default);

            /// <summary>
            /// Sends the mapping object whole and reads a bool reply.
            /// </summary>
            public Task<bool> EggGraderProductionSystemMapping_DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) =>
                connection.InvokeCoreAsync<bool>(nameof(EggGraderProductionSystemMapping_DeleteAsync), new object?[] { eggGraderProductionSystemMapping }, cancellationToken: default);

            /// <summary>
            /// includes is non-nullable here by annotation only; a null passed in would still be
            /// sent.
            /// </summary>
            public Task<EggGraderProductionSystemMapping> EggGraderProductionSystemMapping_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<EggGraderProductionSystemMapping>(nameof(EggGraderProductionSystemMapping_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted; both slots must match the server's parameter order.
            /// </summary>
            public Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggGraderProductionSystemMapping>>(nameof(EggGraderProductionSystemMapping_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Filtered by eggGraderId; the reply is a list of mappings.
            /// </summary>
            public Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetByEggGraderIdAsync(Guid eggGraderId, string[] includes) =>
                connection.InvokeCoreAsync<List<EggGraderProductionSystemMapping>>(nameof(EggGraderProductionSystemMapping_GetByEggGraderIdAsync), new object?[] { eggGraderId, includes }, cancellationToken: default);

            /// <summary>
            /// dateTime, includes, includeDeleted; dateTime is written according to its Kind.
            /// </summary>
            public Task<List<EggGraderProductionSystemMapping>> EggGraderProductionSystemMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggGraderProductionSystemMapping>>(nameof(EggGraderProductionSystemMapping_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The reply is a separate object from the argument; callers keep whichever they need.
            /// </summary>
            public Task<EggGraderProductionSystemMapping> EggGraderProductionSystemMapping_UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping) =>
                connection.InvokeCoreAsync<EggGraderProductionSystemMapping>(nameof(EggGraderProductionSystemMapping_UpdateAsync), new object?[] { eggGraderProductionSystemMapping }, cancellationToken: default);

            /// <summary>
            /// id then includes; no ? on the reply, but a null still passes through to the caller.
            /// </summary>
            public Task<EggGraderType> EggGraderType_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<EggGraderType>(nameof(EggGraderType_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;EggGraderType&gt;.
            /// </summary>
            public Task<List<EggGraderType>> EggGraderType_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggGraderType>>(nameof(EggGraderType_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Same dateTime rule as the other GetUpdatedSinceAsync calls here.
            /// </summary>
            public Task<List<EggGraderType>> EggGraderType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggGraderType>>(nameof(EggGraderType_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;EggProductionSystem&gt;.
            /// </summary>
            public Task<List<EggProductionSystem>> EggProductionSystem_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggProductionSystem>>(nameof(EggProductionSystem_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// dateTime leads the argument array, followed by includes and includeDeleted.
            /// </summary>
            public Task<List<EggProductionSystem>> EggProductionSystem_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggProductionSystem>>(nameof(EggProductionSystem_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply is read as a single EggSize.
            /// </summary>
            public Task<EggSize> EggSize_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<EggSize>(nameof(EggSize_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted; the reply is read as List&lt;EggSize&gt;.
            /// </summary>
            public Task<List<EggSize>> EggSize_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<EggSize>>(nameof(EggSize_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// orderCriteria may be null and is then sent as a null argument.
            /// </summary>
            public Task<EggSize?> EggSize_GetFirstAsync(List<OrderCriterion<EggSize>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<EggSize?>(nameof(EggSize_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as EggSize_GetFirstAsync; only the target name differs.
            /// </summary>
            public Task<EggSize?> EggSize_GetLastAsync(List<OrderCriterion<EggSize>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<EggSize?>(nameof(EggSize_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId leads, then orderCriteria and includes.
            /// </summary>
            public Task<EggSize?> EggSize_GetNextAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<EggSize?>(nameof(EggSize_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Four arguments with no filter slot: pageNumber, pageSize, search, includes.
            /// </summary>
            public Task<PaginatedResult<EggSize>> EggSize_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<EggSize>>(nameof(EggSize_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// Unlike EggSize_GetNextAsync the reply type lacks ?, but both can return null at run
            /// time.
            /// </summary>
            public Task<EggSize> EggSize_GetPreviousAsync(Guid currentId, List<OrderCriterion<EggSize>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<EggSize>(nameof(EggSize_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// One Save call sends the EggSize as it stands; the reply is a new object.
            /// </summary>
            public Task<EggSize> EggSize_SaveAsync(EggSize eggSize) =>
                connection.InvokeCoreAsync<EggSize>(nameof(EggSize_SaveAsync), new object?[] { eggSize }, cancellationToken: default);

            /// <summary>
            /// id then includes; a null reply comes back as a null Employee.
            /// </summary>
            public Task<Employee?> Employee_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<Employee?>(nameof(Employee_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// code then includes; includes is non-nullable here by annotation only.
            /// </summary>
            public Task<Employee?> Employee_FindByCodeAsync(string code, string[] includes) =>
                connection.InvokeCoreAsync<Employee?>(nameof(Employee_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted; a null includes is sent as null.
            /// </summary>
            public Task<List<Employee>> Employee_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Employee>>(nameof(Employee_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// pageNumber, pageSize, search, includes; no filter slot.
            /// </summary>
            public Task<PaginatedResult<Employee>> Employee_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Employee>>(nameof(Employee_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// The returned Employee is a new object carrying whatever the server set on it.
            /// </summary>
            public Task<Employee> Employee_AddAsync(Employee employee) =>
                connection.InvokeCoreAsync<Employee>(nameof(Employee_AddAsync), new object?[] { employee }, cancellationToken: default);

            /// <summary>
            /// The argument is not changed by the reply; use the returned Employee.
            /// </summary>
            public Task<Employee> Employee_UpdateAsync(Employee employee) =>
                connection.InvokeCoreAsync<Employee>(nameof(Employee_UpdateAsync), new object?[] { employee }, cancellationToken: default);

            /// <summary>
            /// A bool reply; a server exception surfaces as HubException instead.
            /// </summary>
            public Task<bool> Employee_DeleteAsync(Employee employee) =>
                connection.InvokeCoreAsync<bool>(nameof(Employee_DeleteAsync), new object?[] { employee }, cancellationToken: default);

            /// <summary>
            /// Named Added and Updated here, but only the two positions travel, so the server's
            /// first value is always Added.
            /// </summary>
            public Task<(int Added, int Updated)> Employee_SaveManyAsync(List<Employee> employees) =>
                connection.InvokeCoreAsync<(int Added, int Updated)>(nameof(Employee_SaveManyAsync), new object?[] { employees }, cancellationToken: default);

            /// <summary>
            /// dateTime, includes, includeDeleted; includes is non-nullable here by annotation
            /// only.
            /// </summary>
            public Task<List<Employee>> Employee_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Employee>>(nameof(Employee_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// orderCriteria may be null; the reply type lacks ? yet can still be null.
            /// </summary>
            public Task<Employee> Employee_GetFirstAsync(List<OrderCriterion<Employee>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Employee>(nameof(Employee_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same two arguments as Employee_GetFirstAsync.
            /// </summary>
            public Task<Employee> Employee_GetLastAsync(List<OrderCriterion<Employee>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Employee>(nameof(Employee_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<Employee> Employee_GetNextAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Employee>(nameof(Employee_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors Employee_GetNextAsync argument for argument.
            /// </summary>
            public Task<Employee> Employee_GetPreviousAsync(Guid currentId, List<OrderCriterion<Employee>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Employee>(nameof(Employee_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The id parameter is named handlingUnitId here, but only its position matters on the
            /// wire.
            /// </summary>
            public Task<HandlingUnit?> HandlingUnit_FindByIdAsync(Guid handlingUnitId, string[]? includes) =>
                connection.InvokeCoreAsync<HandlingUnit?>(nameof(HandlingUnit_FindByIdAsync), new object?[] { handlingUnitId, includes }, cancellationToken: default);

            /// <summary>
            /// labelCode goes as a plain string; a null reply comes back as a null HandlingUnit.
            /// </summary>
            public Task<HandlingUnit?> HandlingUnit_FindByLabelCodeAsync(string labelCode, string[]? includes) =>
                connection.InvokeCoreAsync<HandlingUnit?>(nameof(HandlingUnit_FindByLabelCodeAsync), new object?[] { labelCode, includes }, cancellationToken: default);

            /// <summary>
            /// filter, includes, includeDeleted; filter may be null and is then sent as null.
            /// </summary>
            public Task<List<HandlingUnit>> HandlingUnit_GetAllAsync(HandlingUnitFilter? filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<HandlingUnit>>(nameof(HandlingUnit_GetAllAsync), new object?[] { filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Any IEnumerable&lt;Guid&gt; is written as an array of its items, so a deferred
            /// sequence is enumerated when the call is serialized.
            /// </summary>
            public Task<List<HandlingUnit>> HandlingUnit_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes) =>
                connection.InvokeCoreAsync<List<HandlingUnit>>(nameof(HandlingUnit_GetByIdsAsync), new object?[] { ids, includes }, cancellationToken: default);

            /// <summary>
            /// filter then includeDeleted; the DateTime? reply lets null come back as a value
            /// rather than an error.
            /// </summary>
            public Task<DateTime?> HandlingUnit_GetLastUpdatedAtAsync(HandlingUnitFilter? filter, bool includeDeleted) =>
                connection.InvokeCoreAsync<DateTime?>(nameof(HandlingUnit_GetLastUpdatedAtAsync), new object?[] { filter, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// A filter sits between dateTime and includes here, unlike most GetUpdatedSinceAsync
            /// calls.
            /// </summary>
            public Task<List<HandlingUnit>> HandlingUnit_GetUpdatedSinceAsync(DateTime dateTime, HandlingUnitFilter? filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<HandlingUnit>>(nameof(HandlingUnit_GetUpdatedSinceAsync), new object?[] { dateTime, filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The reply is HandlingUnit?, so callers must allow a null from the server.
            /// </summary>
            public Task<HandlingUnit?> HandlingUnit_SaveAsync(HandlingUnit handlingUnit) =>
                connection.InvokeCoreAsync<HandlingUnit?>(nameof(HandlingUnit_SaveAsync), new object?[] { handlingUnit }, cancellationToken: default);

            /// <summary>
            /// Sends a list and reads back a list; nothing here pairs the returned items with the
            /// ones sent.
            /// </summary>
            public Task<List<HandlingUnit>> HandlingUnit_SyncManyAsync(List<HandlingUnit> handlingUnits) =>
                connection.InvokeCoreAsync<List<HandlingUnit>>(nameof(HandlingUnit_SyncManyAsync), new object?[] { handlingUnits }, cancellationToken: default);

            /// <summary>
            /// The returned HandlingUnitType is a new object deserialized from the reply.
            /// </summary>
            public Task<HandlingUnitType> HandlingUnitType_AddAsync(HandlingUnitType handlingUnitType) =>
                connection.InvokeCoreAsync<HandlingUnitType>(nameof(HandlingUnitType_AddAsync), new object?[] { handlingUnitType }, cancellationToken: default);

            /// <summary>
            /// Use the returned HandlingUnitType; the argument is not updated by the reply.
            /// </summary>
            public Task<HandlingUnitType> HandlingUnitType_UpdateAsync(HandlingUnitType handlingUnitType) =>
                connection.InvokeCoreAsync<HandlingUnitType>(nameof(HandlingUnitType_UpdateAsync), new object?[] { handlingUnitType }, cancellationToken: default);

            /// <summary>
            /// Sends the whole HandlingUnitType and reads the server's bool.
            /// </summary>
            public Task<bool> HandlingUnitType_DeleteAsync(HandlingUnitType handlingUnitType) =>
                connection.InvokeCoreAsync<bool>(nameof(HandlingUnitType_DeleteAsync), new object?[] { handlingUnitType }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply type lacks ? but can still be null.
            /// </summary>
            public Task<HandlingUnitType> HandlingUnitType_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<HandlingUnitType>(nameof(HandlingUnitType_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into a list.
            /// </summary>
            public Task<List<HandlingUnitType>> HandlingUnitType_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<HandlingUnitType>>(nameof(HandlingUnitType_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// dateTime, includes, includeDeleted, the usual three arguments.
            /// </summary>
            public Task<List<HandlingUnitType>> HandlingUnitType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<HandlingUnitType>>(nameof(HandlingUnitType_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The last argument is named includeProperties but fills the includes slot by
            /// position.
            /// </summary>
            public Task<PaginatedResult<HandlingUnitType>> HandlingUnitType_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includeProperties) =>
                connection.InvokeCoreAsync<PaginatedResult<HandlingUnitType>>(nameof(HandlingUnitType_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includeProperties }, cancellationToken: default);

            /// <summary>
            /// orderCriteria is non-nullable here by annotation only; a null list would still be
            /// sent.
            /// </summary>
            public Task<HandlingUnitType> HandlingUnitType_GetFirstAsync(List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<HandlingUnitType>(nameof(HandlingUnitType_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as HandlingUnitType_GetFirstAsync.
            /// </summary>
            public Task<HandlingUnitType> HandlingUnitType_GetLastAsync(List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<HandlingUnitType>(nameof(HandlingUnitType_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<HandlingUnitType> HandlingUnitType_GetNextAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<HandlingUnitType>(nameof(HandlingUnitType_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors HandlingUnitType_GetNextAsync argument for argument.
            /// </summary>
            public Task<HandlingUnitType> HandlingUnitType_GetPreviousAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<HandlingUnitType>(nameof(HandlingUnitType_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Takes no arguments, hence Array.Empty; the reply is a list of terminal Guids.
            /// </summary>
            public Task<List<Guid>> Hub_GetConnectedTerminalIdsAsync() =>
                connection.InvokeCoreAsync<List<Guid>>(nameof(Hub_GetConnectedTerminalIdsAsync), Array.Empty<object?>(), cancellationToken: default);

            /// <summary>
            /// locationId is required, productTypeId may be sent as null, and includes follows
            /// last.
            /// </summary>
            public Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId, string[]? includes) =>
                connection.InvokeCoreAsync<List<HandlingUnit>>(nameof(Inventory_GetHandlingUnitsInLocationAsync), new object?[] { locationId, productTypeId, includes }, cancellationToken: default);

            /// <summary>
            /// Both arguments may be null and are then sent as null; the reply is a list of
            /// ProductQuantity.
            /// </summary>
            public Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(List<Guid>? productIds, InventoryFilter? filter) =>
                connection.InvokeCoreAsync<List<ProductQuantity>>(nameof(Inventory_GetCurrentStockForProductsAndPackagingsAsync), new object?[] { productIds, filter }, cancellationToken: default);

            /// <summary>
            /// The reply is a dictionary keyed by Guid with decimal values, read from a JSON object
            /// whose keys are Guid text.
            /// </summary>
            public Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(List<Guid>? productIds, InventoryFilter? filter) =>
                connection.InvokeCoreAsync<Dictionary<Guid, decimal>>(nameof(Inventory_GetCurrentStockForProductsAsync), new object?[] { productIds, filter }, cancellationToken: default);

            /// <summary>
            /// The filter is the only argument and is non-nullable by annotation; the reply is a
            /// list of StockMovement.
            /// </summary>
            public Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter filter) =>
                connection.InvokeCoreAsync<List<StockMovement>>(nameof(Inventory_GetStockHistoryAsync), new object?[] { filter }, cancellationToken: default);

            /// <summary>
            /// Same single filter argument as Inventory_GetStockHistoryAsync, read into
            /// List&lt;StockLevel&gt;.
            /// </summary>
            public Task<List<StockLevel>> Inventory_GetStockLevelsAsync(InventoryFilter filter) =>
                connection.InvokeCoreAsync<List<StockLevel>>(nameof(Inventory_GetStockLevelsAsync), new object?[] { filter }, cancellationToken: default);

            /// <summary>
            /// Same single filter argument, read into List&lt;RawStockLevel&gt;.
            /// </summary>
            public Task<List<RawStockLevel>> Inventory_GetRawStockLevelsAsync(InventoryFilter filter) =>
                connection.InvokeCoreAsync<List<RawStockLevel>>(nameof(Inventory_GetRawStockLevelsAsync), new object?[] { filter }, cancellationToken: default);

            /// <summary>
            /// productId is the only argument; the reply is one StockBalance.
            /// </summary>
            public Task<StockBalance> Inventory_GetStockBalanceAsync(Guid productId) =>
                connection.InvokeCoreAsync<StockBalance>(nameof(Inventory_GetStockBalanceAsync), new object?[] { productId }, cancellationToken: default);

            /// <summary>
            /// The returned Location is a new object carrying what the server set.
            /// </summary>
            public Task<Location> Location_AddAsync(Location location) =>
                connection.InvokeCoreAsync<Location>(nameof(Location_AddAsync), new object?[] { location }, cancellationToken: default);

            /// <summary>
            /// Sends the whole Location and reads the server's bool.
            /// </summary>
            public Task<bool> Location_DeleteAsync(Location location) =>
                connection.InvokeCoreAsync<bool>(nameof(Location_DeleteAsync), new object?[] { location }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply type lacks ? but can still be null.
            /// </summary>
            public Task<Location> Location_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<Location>(nameof(Location_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// filter, includes, includeDeleted; filter may go as null.
            /// </summary>
            public Task<List<Location>> Location_GetAllAsync(LocationFilter? filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Location>>(nameof(Location_GetAllAsync), new object?[] { filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// orderCriteria is non-nullable here by annotation only.
            /// </summary>
            public Task<Location> Location_GetFirstAsync(List<OrderCriterion<Location>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Location>(nameof(Location_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as Location_GetFirstAsync.
            /// </summary>
            public Task<Location> Location_GetLastAsync(List<OrderCriterion<Location>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Location>(nameof(Location_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<Location> Location_GetNextAsync(Guid currentId, List<OrderCriterion<Location>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Location>(nameof(Location_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// search and filter are non-nullable by annotation here, unlike most paging calls, but
            /// null would still be sent.
            /// </summary>
            public Task<PaginatedResult<Location>> Location_GetPaginatedAsync(int pageNumber, int pageSize, string search, LocationFilter filter, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Location>>(nameof(Location_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, filter, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors Location_GetNextAsync argument for argument.
            /// </summary>
            public Task<Location> Location_GetPreviousAsync(Guid currentId, List<OrderCriterion<Location>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Location>(nameof(Location_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// dateTime, includes, includeDeleted; no filter slot here.
            /// </summary>
            public Task<List<Location>> Location_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Location>>(nameof(Location_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Use the returned Location; the argument is not changed by the reply.
            /// </summary>
            public Task<Location> Location_UpdateAsync(Location location) =>
                connection.InvokeCoreAsync<Location>(nameof(Location_UpdateAsync), new object?[] { location }, cancellationToken: default);

            /// <summary>
            /// id then includes; a null from the server still reaches the caller.
            /// </summary>
            public Task<LocationType> LocationType_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<LocationType>(nameof(LocationType_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;LocationType&gt;.
            /// </summary>
            public Task<List<LocationType>> LocationType_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<LocationType>>(nameof(LocationType_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<LocationType>> LocationType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<LocationType>>(nameof(LocationType_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply type lacks ? but can still be null.
            /// </summary>
            public Task<Lot> Lot_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<Lot>(nameof(Lot_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// filter then includes, with no includeDeleted slot; the reply list itself may be
            /// null.
            /// </summary>
            public Task<List<Lot>?> Lot_GetAllAsync(LotFilter? filter, string[]? includes) =>
                connection.InvokeCoreAsync<List<Lot>?>(nameof(Lot_GetAllAsync), new object?[] { filter, includes }, cancellationToken: default);

            /// <summary>
            /// The ids sequence is written as an array of its items; the reply list may be null.
            /// </summary>
            public Task<List<Lot>?> Lot_GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes) =>
                connection.InvokeCoreAsync<List<Lot>?>(nameof(Lot_GetByIdsAsync), new object?[] { ids, includes }, cancellationToken: default);

            /// <summary>
            /// filter then includeDeleted; a null DateTime? reply is a plain null value.
            /// </summary>
            public Task<DateTime?> Lot_GetLastUpdatedAtAsync(LotFilter? filter, bool includeDeleted) =>
                connection.InvokeCoreAsync<DateTime?>(nameof(Lot_GetLastUpdatedAtAsync), new object?[] { filter, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Four arguments with no filter slot; the reply is one page of Lot.
            /// </summary>
            public Task<PaginatedResult<Lot>> Lot_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Lot>>(nameof(Lot_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// dateTime, filter, includes, includeDeleted; the reply list may be null.
            /// </summary>
            public Task<List<Lot>?> Lot_GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Lot>?>(nameof(Lot_GetUpdatedSinceAsync), new object?[] { dateTime, filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Sends the Lot as it stands; the reply is a new Lot object.
            /// </summary>
            public Task<Lot> Lot_SaveAsync(Lot lot) =>
                connection.InvokeCoreAsync<Lot>(nameof(Lot_SaveAsync), new object?[] { lot }, cancellationToken: default);

            /// <summary>
            /// Sends a list and reads back a list of Lot; nothing here pairs the items.
            /// </summary>
            public Task<List<Lot>> Lot_SyncManyAsync(List<Lot> lots) =>
                connection.InvokeCoreAsync<List<Lot>>(nameof(Lot_SyncManyAsync), new object?[] { lots }, cancellationToken: default);

            /// <summary>
            /// seriesId and packingCenterLocationId may go as null; productionDate is a DateTime
            /// and is written according to its Kind; the reply is an int.
            /// </summary>
            public Task<int> LotSequenceCounter_GetNextSequenceNumberAsync(Guid? seriesId, Guid? packingCenterLocationId, DateTime productionDate) =>
                connection.InvokeCoreAsync<int>(nameof(LotSequenceCounter_GetNextSequenceNumberAsync), new object?[] { seriesId, packingCenterLocationId, productionDate }, cancellationToken: default);

            /// <summary>
            /// id then includes; a null still passes through despite the missing ?.
            /// </summary>
            public Task<LotType> LotType_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<LotType>(nameof(LotType_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted; the reply list may be null.
            /// </summary>
            public Task<List<LotType>?> LotType_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<LotType>?>(nameof(LotType_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// dateTime, includes, includeDeleted; the reply list may be null.
            /// </summary>
            public Task<List<LotType>?> LotType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<LotType>?>(nameof(LotType_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The returned PackSpec is a new object carrying what the server set.
            /// </summary>
            public Task<PackSpec> PackSpec_AddAsync(PackSpec packSpec) =>
                connection.InvokeCoreAsync<PackSpec>(nameof(PackSpec_AddAsync), new object?[] { packSpec }, cancellationToken: default);

            /// <summary>
            /// Sends the whole PackSpec and reads the server's bool.
            /// </summary>
            public Task<bool> PackSpec_DeleteAsync(PackSpec packSpec) =>
                connection.InvokeCoreAsync<bool>(nameof(PackSpec_DeleteAsync), new object?[] { packSpec }, cancellationToken: default);

            /// <summary>
            /// code then includes; includes is non-nullable here by annotation only.
            /// </summary>
            public Task<PackSpec> PackSpec_FindByCodeAsync(string code, string[] includes) =>
                connection.InvokeCoreAsync<PackSpec>(nameof(PackSpec_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply type lacks ? but can still be null.
            /// </summary>
            public Task<PackSpec> PackSpec_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<PackSpec>(nameof(PackSpec_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted; a null includes would still be sent.
            /// </summary>
            public Task<List<PackSpec>> PackSpec_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<PackSpec>>(nameof(PackSpec_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// orderCriteria is non-nullable here by annotation only.
            /// </summary>
            public Task<PackSpec> PackSpec_GetFirstAsync(List<OrderCriterion<PackSpec>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<PackSpec>(nameof(PackSpec_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as PackSpec_GetFirstAsync.
            /// </summary>
            public Task<PackSpec> PackSpec_GetLastAsync(List<OrderCriterion<PackSpec>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<PackSpec>(nameof(PackSpec_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<PackSpec> PackSpec_GetNextAsync(Guid currentId, List<OrderCriterion<PackSpec>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<PackSpec>(nameof(PackSpec_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// search is non-nullable by annotation but is sent as null if passed null.
            /// </summary>
            public Task<PaginatedResult<PackSpec>> PackSpec_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes) =>
                connection.InvokeCoreAsync<PaginatedResult<PackSpec>>(nameof(PackSpec_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors PackSpec_GetNextAsync argument for argument.
            /// </summary>
            public Task<PackSpec> PackSpec_GetPreviousAsync(Guid currentId, List<OrderCriterion<PackSpec>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<PackSpec>(nameof(PackSpec_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<PackSpec>> PackSpec_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<PackSpec>>(nameof(PackSpec_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Use the returned PackSpec; the argument stays as it was.
            /// </summary>
            public Task<PackSpec> PackSpec_UpdateAsync(PackSpec packSpec) =>
                connection.InvokeCoreAsync<PackSpec>(nameof(PackSpec_UpdateAsync), new object?[] { packSpec }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;PackSpecMaterial&gt;.
            /// </summary>
            public Task<List<PackSpecMaterial>> PackSpecMaterial_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<PackSpecMaterial>>(nameof(PackSpecMaterial_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;PackSpecProduct&gt;.
            /// </summary>
            public Task<List<PackSpecProduct>> PackSpecProduct_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<PackSpecProduct>>(nameof(PackSpecProduct_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Selects by productId; the reply is a list of PackSpecProduct.
            /// </summary>
            public Task<List<PackSpecProduct>> PackSpecProduct_GetByProductIdAsync(Guid productId, string[]? includes) =>
                connection.InvokeCoreAsync<List<PackSpecProduct>>(nameof(PackSpecProduct_GetByProductIdAsync), new object?[] { productId, includes }, cancellationToken: default);

            /// <summary>
            /// Sends the PackSpecProduct object whole, quantity as a decimal number and locationId
            /// last; the reply list may be null.
            /// </summary>
            public Task<List<PackagingMaterialStockModel>?> PackagingMaterial_GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId) =>
                connection.InvokeCoreAsync<List<PackagingMaterialStockModel>?>(nameof(PackagingMaterial_GetPackagingMaterialStockAsync), new object?[] { packSpecProduct, quantity, locationId }, cancellationToken: default);

            /// <summary>
            /// Sends the whole Product and reads the server's bool.
            /// </summary>
            public Task<bool> Product_DeleteAsync(Product product) =>
                connection.InvokeCoreAsync<bool>(nameof(Product_DeleteAsync), new object?[] { product }, cancellationToken: default);

            /// <summary>
            /// Only the two positions of the reply travel; Added takes the first value and Updated
            /// the second.
            /// </summary>
            public Task<(int Added, int Updated)> Product_SaveManyAsync(List<Product> products) =>
                connection.InvokeCoreAsync<(int Added, int Updated)>(nameof(Product_SaveManyAsync), new object?[] { products }, cancellationToken: default);

            /// <summary>
            /// The returned Product is a new object carrying what the server set.
            /// </summary>
            public Task<Product> Product_AddAsync(Product product) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_AddAsync), new object?[] { product }, cancellationToken: default);

            /// <summary>
            /// barcode goes as a plain string; the reply type lacks ? but can still be null.
            /// </summary>
            public Task<Product> Product_FindByBarcodeAsync(string barcode, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_FindByBarcodeAsync), new object?[] { barcode, includes }, cancellationToken: default);

            /// <summary>
            /// id then includes; a null still reaches the caller.
            /// </summary>
            public Task<Product> Product_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// The gtin string is sent as passed, so any leading zeros survive.
            /// </summary>
            public Task<Product> Product_FindByPackagingGTINAsync(string gtin, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_FindByPackagingGTINAsync), new object?[] { gtin, includes }, cancellationToken: default);

            /// <summary>
            /// reference goes as a plain string, then includes.
            /// </summary>
            public Task<Product> Product_FindByReferenceAsync(string reference, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_FindByReferenceAsync), new object?[] { reference, includes }, cancellationToken: default);

            /// <summary>
            /// supplierId first, then gtin and includes, the order the server must declare.
            /// </summary>
            public Task<Product> Product_FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_FindBySupplierGTINAsync), new object?[] { supplierId, gtin, includes }, cancellationToken: default);

            /// <summary>
            /// Same argument order as Product_FindBySupplierGTINAsync, with a reference in place of
            /// the gtin.
            /// </summary>
            public Task<Product> Product_FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_FindBySupplierReferenceAsync), new object?[] { supplierId, reference, includes }, cancellationToken: default);

            /// <summary>
            /// filter then includes, with no includeDeleted slot, unlike most GetAllAsync calls.
            /// </summary>
            public Task<List<Product>> Product_GetAllAsync(ProductFilter? filter, string[]? includes) =>
                connection.InvokeCoreAsync<List<Product>>(nameof(Product_GetAllAsync), new object?[] { filter, includes }, cancellationToken: default);

            /// <summary>
            /// orderCriteria is non-nullable here by annotation only.
            /// </summary>
            public Task<Product> Product_GetFirstAsync(List<OrderCriterion<Product>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as Product_GetFirstAsync.
            /// </summary>
            public Task<Product> Product_GetLastAsync(List<OrderCriterion<Product>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<Product> Product_GetNextAsync(Guid currentId, List<OrderCriterion<Product>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Selects by productTypeId; the reply is a list of Product.
            /// </summary>
            public Task<List<Product>> Product_GetOfTypeAsync(Guid productTypeId, string[]? includes) =>
                connection.InvokeCoreAsync<List<Product>>(nameof(Product_GetOfTypeAsync), new object?[] { productTypeId, includes }, cancellationToken: default);

            /// <summary>
            /// Five arguments: page number and size, search, filter, then includeProperties in the
            /// includes slot.
            /// </summary>
            public Task<PaginatedResult<Product>> Product_GetPaginatedAsync(int pageNumber, int pageSize, string search, ProductFilter? filter, string[]? includeProperties) =>
                connection.InvokeCoreAsync<PaginatedResult<Product>>(nameof(Product_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, filter, includeProperties }, cancellationToken: default);

            /// <summary>
            /// Mirrors Product_GetNextAsync argument for argument.
            /// </summary>
            public Task<Product> Product_GetPreviousAsync(Guid currentId, List<OrderCriterion<Product>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<Product>> Product_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Product>>(nameof(Product_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Use the returned Product; the argument is not changed by the reply.
            /// </summary>
            public Task<Product> Product_UpdateAsync(Product product) =>
                connection.InvokeCoreAsync<Product>(nameof(Product_UpdateAsync), new object?[] { product }, cancellationToken: default);

            /// <summary>
            /// The parameter is named ProductEggSizeMapping, the same as its type; the reply is a
            /// new object.
            /// </summary>
            public Task<ProductEggSizeMapping> ProductEggSizeMapping_AddAsync(ProductEggSizeMapping ProductEggSizeMapping) =>
                connection.InvokeCoreAsync<ProductEggSizeMapping>(nameof(ProductEggSizeMapping_AddAsync), new object?[] { ProductEggSizeMapping }, cancellationToken: default);

            /// <summary>
            /// Sends the whole mapping and reads the server's bool.
            /// </summary>
            public Task<bool> ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping) =>
                connection.InvokeCoreAsync<bool>(nameof(ProductEggSizeMapping_DeleteAsync), new object?[] { ProductEggSizeMapping }, cancellationToken: default);

            /// <summary>
            /// id then includes; a null still reaches the caller.
            /// </summary>
            public Task<ProductEggSizeMapping> ProductEggSizeMapping_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<ProductEggSizeMapping>(nameof(ProductEggSizeMapping_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// filter, includes, includeDeleted; all three are sent even when null.
            /// </summary>
            public Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetAllAsync(ProductEggSizeMappingFilter filter, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductEggSizeMapping>>(nameof(ProductEggSizeMapping_GetAllAsync), new object?[] { filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Selects by productId; the reply is a list of mappings.
            /// </summary>
            public Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetByProductIdAsync(Guid productId, string[] includes) =>
                connection.InvokeCoreAsync<List<ProductEggSizeMapping>>(nameof(ProductEggSizeMapping_GetByProductIdAsync), new object?[] { productId, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<ProductEggSizeMapping>> ProductEggSizeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductEggSizeMapping>>(nameof(ProductEggSizeMapping_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Use the returned mapping; the argument stays as it was.
            /// </summary>
            public Task<ProductEggSizeMapping> ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping) =>
                connection.InvokeCoreAsync<ProductEggSizeMapping>(nameof(ProductEggSizeMapping_UpdateAsync), new object?[] { ProductEggSizeMapping }, cancellationToken: default);

            /// <summary>
            /// The returned mapping is a new object carrying what the server set.
            /// </summary>
            public Task<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping_AddAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) =>
                connection.InvokeCoreAsync<ProductHandlingUnitTypeMapping>(nameof(ProductHandlingUnitTypeMapping_AddAsync), new object?[] { productHandlingUnitTypeMapping }, cancellationToken: default);

            /// <summary>
            /// Sends the whole mapping and reads the server's bool.
            /// </summary>
            public Task<bool> ProductHandlingUnitTypeMapping_DeleteAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) =>
                connection.InvokeCoreAsync<bool>(nameof(ProductHandlingUnitTypeMapping_DeleteAsync), new object?[] { productHandlingUnitTypeMapping }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply type lacks ? but can still be null.
            /// </summary>
            public Task<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<ProductHandlingUnitTypeMapping>(nameof(ProductHandlingUnitTypeMapping_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// filter, includes, includeDeleted; the reply list itself may be null.
            /// </summary>
            public Task<List<ProductHandlingUnitTypeMapping>?> ProductHandlingUnitTypeMapping_GetAllAsync(ProductHandlingUnitTypeMappingFilter filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductHandlingUnitTypeMapping>?>(nameof(ProductHandlingUnitTypeMapping_GetAllAsync), new object?[] { filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The last argument is named includeProperties but fills the includes slot.
            /// </summary>
            public Task<PaginatedResult<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includeProperties) =>
                connection.InvokeCoreAsync<PaginatedResult<ProductHandlingUnitTypeMapping>>(nameof(ProductHandlingUnitTypeMapping_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includeProperties }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<ProductHandlingUnitTypeMapping>> ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductHandlingUnitTypeMapping>>(nameof(ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Use the returned mapping; the argument is not changed by the reply.
            /// </summary>
            public Task<ProductHandlingUnitTypeMapping> ProductHandlingUnitTypeMapping_UpdateAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping) =>
                connection.InvokeCoreAsync<ProductHandlingUnitTypeMapping>(nameof(ProductHandlingUnitTypeMapping_UpdateAsync), new object?[] { productHandlingUnitTypeMapping }, cancellationToken: default);

            /// <summary>
            /// includes is non-nullable here by annotation only; the reply is a list of
            /// ProductPackaging.
            /// </summary>
            public Task<List<ProductPackaging>> ProductPackaging_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductPackaging>>(nameof(ProductPackaging_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Sends the whole ProductPackagingType and reads the server's bool.
            /// </summary>
            public Task<bool> ProductPackagingType_DeleteAsync(ProductPackagingType productPackagingType) =>
                connection.InvokeCoreAsync<bool>(nameof(ProductPackagingType_DeleteAsync), new object?[] { productPackagingType }, cancellationToken: default);

            /// <summary>
            /// id then includes; a null reply comes back as null.
            /// </summary>
            public Task<ProductPackagingType?> ProductPackagingType_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<ProductPackagingType?>(nameof(ProductPackagingType_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into a list.
            /// </summary>
            public Task<List<ProductPackagingType>> ProductPackagingType_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductPackagingType>>(nameof(ProductPackagingType_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// orderCriteria is non-nullable here by annotation only.
            /// </summary>
            public Task<ProductPackagingType?> ProductPackagingType_GetFirstAsync(List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<ProductPackagingType?>(nameof(ProductPackagingType_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as ProductPackagingType_GetFirstAsync.
            /// </summary>
            public Task<ProductPackagingType?> ProductPackagingType_GetLastAsync(List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<ProductPackagingType?>(nameof(ProductPackagingType_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<ProductPackagingType?> ProductPackagingType_GetNextAsync(Guid currentId, List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<ProductPackagingType?>(nameof(ProductPackagingType_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Four arguments with no filter slot; search would still be sent if null.
            /// </summary>
            public Task<PaginatedResult<ProductPackagingType>> ProductPackagingType_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<ProductPackagingType>>(nameof(ProductPackagingType_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors ProductPackagingType_GetNextAsync argument for argument.
            /// </summary>
            public Task<ProductPackagingType?> ProductPackagingType_GetPreviousAsync(Guid currentId, List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<ProductPackagingType?>(nameof(ProductPackagingType_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<ProductPackagingType>> ProductPackagingType_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductPackagingType>>(nameof(ProductPackagingType_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// One Save call sends the object as it stands; the reply is a new one.
            /// </summary>
            public Task<ProductPackagingType> ProductPackagingType_SaveAsync(ProductPackagingType productPackagingType) =>
                connection.InvokeCoreAsync<ProductPackagingType>(nameof(ProductPackagingType_SaveAsync), new object?[] { productPackagingType }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;ProductType&gt;.
            /// </summary>
            public Task<List<ProductType>> ProductType_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductType>>(nameof(ProductType_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The id parameter is named productionBatchId here; only its position matters.
            /// </summary>
            public Task<ProductionBatch> ProductionBatch_FindByIdAsync(Guid productionBatchId, string[]? includes) =>
                connection.InvokeCoreAsync<ProductionBatch>(nameof(ProductionBatch_FindByIdAsync), new object?[] { productionBatchId, includes }, cancellationToken: default);

            /// <summary>
            /// filter, includes, includeDeleted; the reply list itself may be null.
            /// </summary>
            public Task<List<ProductionBatch>?> ProductionBatch_GetAllAsync(ProductionBatchFilter filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductionBatch>?>(nameof(ProductionBatch_GetAllAsync), new object?[] { filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Sends the ProductionBatch as it stands; the reply is a new object.
            /// </summary>
            public Task<ProductionBatch> ProductionBatch_SaveAsync(ProductionBatch productionBatch) =>
                connection.InvokeCoreAsync<ProductionBatch>(nameof(ProductionBatch_SaveAsync), new object?[] { productionBatch }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply is ProductionRun? and may be null.
            /// </summary>
            public Task<ProductionRun?> ProductionRun_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<ProductionRun?>(nameof(ProductionRun_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// Takes an eggGraderId, not a run id; both are Guids, so passing the wrong one
            /// compiles.
            /// </summary>
            public Task<ProductionRun?> ProductionRun_FindUnfinishedAsync(Guid eggGraderId, string[] includes) =>
                connection.InvokeCoreAsync<ProductionRun?>(nameof(ProductionRun_FindUnfinishedAsync), new object?[] { eggGraderId, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into a list.
            /// </summary>
            public Task<List<ProductionRun>> ProductionRun_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductionRun>>(nameof(ProductionRun_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// includes is the only argument; the array has one element, so the server target must
            /// take one parameter.
            /// </summary>
            public Task<List<ProductionRun>> ProductionRun_GetUnfinishedAsync(string[] includes) =>
                connection.InvokeCoreAsync<List<ProductionRun>>(nameof(ProductionRun_GetUnfinishedAsync), new object?[] { includes }, cancellationToken: default);

            /// <summary>
            /// eggGraderId then gtin; the reply is the ProductionRun as the server returns it, or
            /// null.
            /// </summary>
            public Task<ProductionRun?> ProductionRun_IncrementProductionRunProductQuantityByEggGraderIdAsync(Guid eggGraderId, string gtin) =>
                connection.InvokeCoreAsync<ProductionRun?>(nameof(ProductionRun_IncrementProductionRunProductQuantityByEggGraderIdAsync), new object?[] { eggGraderId, gtin }, cancellationToken: default);

            /// <summary>
            /// Same two arguments as the call above; only the target name tells the server which
            /// quantity to change.
            /// </summary>
            public Task<ProductionRun?> ProductionRun_IncrementProductionRunProductReportedQuantityByEggGraderIdAsync(Guid eggGraderId, string gtin) =>
                connection.InvokeCoreAsync<ProductionRun?>(nameof(ProductionRun_IncrementProductionRunProductReportedQuantityByEggGraderIdAsync), new object?[] { eggGraderId, gtin }, cancellationToken: default);

            /// <summary>
            /// Sends the run as it stands; the reply is ProductionRun? and may be null.
            /// </summary>
            public Task<ProductionRun?> ProductionRun_SaveAsync(ProductionRun productionRun) =>
                connection.InvokeCoreAsync<ProductionRun?>(nameof(ProductionRun_SaveAsync), new object?[] { productionRun }, cancellationToken: default);

            /// <summary>
            /// Sends the whole ProductionRun and reads the server's bool.
            /// </summary>
            public Task<bool> ProductionRun_DeleteAsync(ProductionRun productionRun) =>
                connection.InvokeCoreAsync<bool>(nameof(ProductionRun_DeleteAsync), new object?[] { productionRun }, cancellationToken: default);

            /// <summary>
            /// productionRunId comes before productionBatchId and both are Guids, so swapping them
            /// still compiles.
            /// </summary>
            public Task<ProductionRun?> ProductionRun_ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId) =>
                connection.InvokeCoreAsync<ProductionRun?>(nameof(ProductionRun_ConfirmBatchByproductsAsync), new object?[] { productionRunId, productionBatchId }, cancellationToken: default);

            /// <summary>
            /// Same arguments as ProductionRun_ConfirmBatchByproductsAsync; only the target name
            /// differs.
            /// </summary>
            public Task<ProductionRun?> ProductionRun_ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId) =>
                connection.InvokeCoreAsync<ProductionRun?>(nameof(ProductionRun_ConfirmBatchFinishedProductsAsync), new object?[] { productionRunId, productionBatchId }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;ProductionRunStatus&gt;.
            /// </summary>
            public Task<List<ProductionRunStatus>> ProductionRunStatus_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductionRunStatus>>(nameof(ProductionRunStatus_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;ProductionRunSupplyStatus&gt;.
            /// </summary>
            public Task<List<ProductionRunSupplyStatus>> ProductionRunSupplyStatus_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductionRunSupplyStatus>>(nameof(ProductionRunSupplyStatus_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;ProductionState&gt;.
            /// </summary>
            public Task<List<ProductionState>> ProductionState_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<ProductionState>>(nameof(ProductionState_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// With the options from AddEntityConverters, the version is sent as its normalized
            /// string; the reply is a bool.
            /// </summary>
            public Task<bool> Release_ApplyServerUpdateAsync(SemanticVersion version) =>
                connection.InvokeCoreAsync<bool>(nameof(Release_ApplyServerUpdateAsync), new object?[] { version }, cancellationToken: default);

            /// <summary>
            /// Takes no arguments; the reply is parsed back into a SemanticVersion by the same
            /// converter.
            /// </summary>
            public Task<SemanticVersion> Release_CheckForServerUpdatesAsync() =>
                connection.InvokeCoreAsync<SemanticVersion>(nameof(Release_CheckForServerUpdatesAsync), Array.Empty<object?>(), cancellationToken: default);

            /// <summary>
            /// Takes no arguments; the version string in the reply goes through
            /// SemanticVersion.Parse.
            /// </summary>
            public Task<SemanticVersion> Release_GetServerVersionAsync() =>
                connection.InvokeCoreAsync<SemanticVersion>(nameof(Release_GetServerVersionAsync), Array.Empty<object?>(), cancellationToken: default);

            /// <summary>
            /// The ReportFile is sent whole; the reply may be null, as its ? shows.
            /// </summary>
            public Task<ReportFile?> ReportFile_AddAsync(ReportFile reportFile) =>
                connection.InvokeCoreAsync<ReportFile?>(nameof(ReportFile_AddAsync), new object?[] { reportFile }, cancellationToken: default);

            /// <summary>
            /// Sends the whole ReportFile and reads the server's bool.
            /// </summary>
            public Task<bool> ReportFile_DeleteAsync(ReportFile reportFile) =>
                connection.InvokeCoreAsync<bool>(nameof(ReportFile_DeleteAsync), new object?[] { reportFile }, cancellationToken: default);

            /// <summary>
            /// Ids have the "typeId/name.frx" form; this side sends id and name as passed, with no
            /// slash normalizing.
            /// </summary>
            public Task<ReportFile?> ReportFile_DuplicateAsync(string id, string name) =>
                connection.InvokeCoreAsync<ReportFile?>(nameof(ReportFile_DuplicateAsync), new object?[] { id, name }, cancellationToken: default);

            /// <summary>
            /// includeContent has no default here, unlike IReportFileService, so each call states
            /// it.
            /// </summary>
            public Task<ReportFile?> ReportFile_FindByIdAsync(string id, bool includeContent) =>
                connection.InvokeCoreAsync<ReportFile?>(nameof(ReportFile_FindByIdAsync), new object?[] { id, includeContent }, cancellationToken: default);

            /// <summary>
            /// includeContent is the only argument; the reply list may be null.
            /// </summary>
            public Task<List<ReportFile>?> ReportFile_GetAllAsync(bool includeContent) =>
                connection.InvokeCoreAsync<List<ReportFile>?>(nameof(ReportFile_GetAllAsync), new object?[] { includeContent }, cancellationToken: default);

            /// <summary>
            /// typeId then includeContent; the reply list may be null.
            /// </summary>
            public Task<List<ReportFile>?> ReportFile_GetByTypeIdAsync(string typeId, bool includeContent) =>
                connection.InvokeCoreAsync<List<ReportFile>?>(nameof(ReportFile_GetByTypeIdAsync), new object?[] { typeId, includeContent }, cancellationToken: default);

            /// <summary>
            /// dateTime then includeContent, with no includes slot; the reply list may be null.
            /// </summary>
            public Task<List<ReportFile>?> ReportFile_GetUpdatedSinceAsync(DateTime dateTime, bool includeContent) =>
                connection.InvokeCoreAsync<List<ReportFile>?>(nameof(ReportFile_GetUpdatedSinceAsync), new object?[] { dateTime, includeContent }, cancellationToken: default);

            /// <summary>
            /// id then name, both plain strings; the reply may be null.
            /// </summary>
            public Task<ReportFile?> ReportFile_RenameAsync(string id, string name) =>
                connection.InvokeCoreAsync<ReportFile?>(nameof(ReportFile_RenameAsync), new object?[] { id, name }, cancellationToken: default);

            /// <summary>
            /// Sends the ReportFile as it stands; the reply may be null.
            /// </summary>
            public Task<ReportFile?> ReportFile_UpdateAsync(ReportFile reportFile) =>
                connection.InvokeCoreAsync<ReportFile?>(nameof(ReportFile_UpdateAsync), new object?[] { reportFile }, cancellationToken: default);

            /// <summary>
            /// series and destinationLocation are sent as whole entities, not ids; date follows,
            /// and the reply is a long.
            /// </summary>
            public Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date) =>
                connection.InvokeCoreAsync<long>(nameof(SequenceCounter_GetNextLpnNumberAsync), new object?[] { series, destinationLocation, date }, cancellationToken: default);

            /// <summary>
            /// gs1Prefix is a string, so leading zeros survive; a long holds values up to
            /// 9,223,372,036,854,775,807, so any 18-digit result fits.
            /// </summary>
            public Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit) =>
                connection.InvokeCoreAsync<long>(nameof(SequenceCounter_GetNextSsccNumberAsync), new object?[] { gs1Prefix, extensionDigit }, cancellationToken: default);

            /// <summary>
            /// The returned Series is a new object carrying what the server set.
            /// </summary>
            public Task<Series> Series_AddAsync(Series series) =>
                connection.InvokeCoreAsync<Series>(nameof(Series_AddAsync), new object?[] { series }, cancellationToken: default);

            /// <summary>
            /// Use the returned Series; the argument is not changed by the reply.
            /// </summary>
            public Task<Series> Series_UpdateAsync(Series series) =>
                connection.InvokeCoreAsync<Series>(nameof(Series_UpdateAsync), new object?[] { series }, cancellationToken: default);

            /// <summary>
            /// Sends the whole Series and reads the server's bool.
            /// </summary>
            public Task<bool> Series_DeleteAsync(Series series) =>
                connection.InvokeCoreAsync<bool>(nameof(Series_DeleteAsync), new object?[] { series }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply may be null.
            /// </summary>
            public Task<Series?> Series_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<Series?>(nameof(Series_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// code then includes; the reply may be null.
            /// </summary>
            public Task<Series?> Series_FindByCodeAsync(string code, string[] includes) =>
                connection.InvokeCoreAsync<Series?>(nameof(Series_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// orderCriteria is non-nullable here by annotation only.
            /// </summary>
            public Task<Series?> Series_GetFirstAsync(List<OrderCriterion<Series>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Series?>(nameof(Series_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;Series&gt;.
            /// </summary>
            public Task<List<Series>> Series_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Series>>(nameof(Series_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Same arguments as Series_GetFirstAsync.
            /// </summary>
            public Task<Series?> Series_GetLastAsync(List<OrderCriterion<Series>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Series?>(nameof(Series_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<Series?> Series_GetNextAsync(Guid currentId, List<OrderCriterion<Series>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Series?>(nameof(Series_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Four arguments with no filter slot; search would still be sent if null.
            /// </summary>
            public Task<PaginatedResult<Series>> Series_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Series>>(nameof(Series_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors Series_GetNextAsync argument for argument.
            /// </summary>
            public Task<Series?> Series_GetPreviousAsync(Guid currentId, List<OrderCriterion<Series>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Series?>(nameof(Series_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<Series>> Series_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Series>>(nameof(Series_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply may be null.
            /// </summary>
            public Task<StockTrackingType?> StockTrackingType_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<StockTrackingType?>(nameof(StockTrackingType_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;StockTrackingType&gt;.
            /// </summary>
            public Task<List<StockTrackingType>> StockTrackingType_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<StockTrackingType>>(nameof(StockTrackingType_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The returned Supplier is a new object carrying what the server set.
            /// </summary>
            public Task<Supplier> Supplier_AddAsync(Supplier supplier) =>
                connection.InvokeCoreAsync<Supplier>(nameof(Supplier_AddAsync), new object?[] { supplier }, cancellationToken: default);

            /// <summary>
            /// Sends the whole Supplier and reads the server's bool.
            /// </summary>
            public Task<bool> Supplier_DeleteAsync(Supplier supplier) =>
                connection.InvokeCoreAsync<bool>(nameof(Supplier_DeleteAsync), new object?[] { supplier }, cancellationToken: default);

            /// <summary>
            /// code then includes; the reply may be null.
            /// </summary>
            public Task<Supplier?> Supplier_FindByCodeAsync(string code, string[] includes) =>
                connection.InvokeCoreAsync<Supplier?>(nameof(Supplier_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply may be null.
            /// </summary>
            public Task<Supplier?> Supplier_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<Supplier?>(nameof(Supplier_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// filter, includes, includeDeleted; filter and includes may go as null.
            /// </summary>
            public Task<List<Supplier>> Supplier_GetAllAsync(SupplierFilter? filter, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Supplier>>(nameof(Supplier_GetAllAsync), new object?[] { filter, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// orderCriteria may be null and is then sent as null.
            /// </summary>
            public Task<Supplier?> Supplier_GetFirstAsync(List<OrderCriterion<Supplier>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Supplier?>(nameof(Supplier_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as Supplier_GetFirstAsync.
            /// </summary>
            public Task<Supplier?> Supplier_GetLastAsync(List<OrderCriterion<Supplier>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Supplier?>(nameof(Supplier_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<Supplier?> Supplier_GetNextAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Supplier?>(nameof(Supplier_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The filter parameter is named supplierFilter here but fills the fourth slot like the
            /// other filters.
            /// </summary>
            public Task<PaginatedResult<Supplier>> Supplier_GetPaginatedAsync(int pageNumber, int pageSize, string? search, SupplierFilter? supplierFilter, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Supplier>>(nameof(Supplier_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, supplierFilter, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors Supplier_GetNextAsync argument for argument.
            /// </summary>
            public Task<Supplier?> Supplier_GetPreviousAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<Supplier?>(nameof(Supplier_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<Supplier>> Supplier_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Supplier>>(nameof(Supplier_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Only positions travel: the first item goes to Added and the second to Updated.
            /// </summary>
            public Task<(int Added, int Updated)> Supplier_SaveManyAsync(List<Supplier> suppliers) =>
                connection.InvokeCoreAsync<(int Added, int Updated)>(nameof(Supplier_SaveManyAsync), new object?[] { suppliers }, cancellationToken: default);

            /// <summary>
            /// Use the returned Supplier; the argument is not changed by the reply.
            /// </summary>
            public Task<Supplier> Supplier_UpdateAsync(Supplier supplier) =>
                connection.InvokeCoreAsync<Supplier>(nameof(Supplier_UpdateAsync), new object?[] { supplier }, cancellationToken: default);

            /// <summary>
            /// Declared first among the Terminal calls; currentId leads, then orderCriteria and
            /// includes.
            /// </summary>
            public Task<Terminal?> Terminal_GetPreviousAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Terminal?>(nameof(Terminal_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Four arguments with no filter slot; a null search is sent as null.
            /// </summary>
            public Task<PaginatedResult<Terminal>> Terminal_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes) =>
                connection.InvokeCoreAsync<PaginatedResult<Terminal>>(nameof(Terminal_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// orderCriteria may be null; includes is non-nullable here by annotation only.
            /// </summary>
            public Task<Terminal?> Terminal_GetFirstAsync(List<OrderCriterion<Terminal>>? orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Terminal?>(nameof(Terminal_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as Terminal_GetFirstAsync.
            /// </summary>
            public Task<Terminal?> Terminal_GetLastAsync(List<OrderCriterion<Terminal>>? orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Terminal?>(nameof(Terminal_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as Terminal_GetPreviousAsync; only the target name differs.
            /// </summary>
            public Task<Terminal?> Terminal_GetNextAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Terminal?>(nameof(Terminal_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<Terminal>> Terminal_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Terminal>>(nameof(Terminal_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The returned Terminal is a new object carrying what the server set.
            /// </summary>
            public Task<Terminal> Terminal_AddAsync(Terminal terminal) =>
                connection.InvokeCoreAsync<Terminal>(nameof(Terminal_AddAsync), new object?[] { terminal }, cancellationToken: default);

            /// <summary>
            /// Use the returned Terminal; the argument is not changed by the reply.
            /// </summary>
            public Task<Terminal> Terminal_UpdateAsync(Terminal terminal) =>
                connection.InvokeCoreAsync<Terminal>(nameof(Terminal_UpdateAsync), new object?[] { terminal }, cancellationToken: default);

            /// <summary>
            /// Sends the whole Terminal and reads the server's bool.
            /// </summary>
            public Task<bool> Terminal_DeleteAsync(Terminal terminal) =>
                connection.InvokeCoreAsync<bool>(nameof(Terminal_DeleteAsync), new object?[] { terminal }, cancellationToken: default);

            /// <summary>
            /// code then includes; the reply may be null.
            /// </summary>
            public Task<Terminal?> Terminal_FindByCodeAsync(string code, string[] includes) =>
                connection.InvokeCoreAsync<Terminal?>(nameof(Terminal_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply may be null.
            /// </summary>
            public Task<Terminal?> Terminal_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<Terminal?>(nameof(Terminal_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;Terminal&gt;.
            /// </summary>
            public Task<List<Terminal>> Terminal_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Terminal>>(nameof(Terminal_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// terminalTypeCode is a plain string; the reply is a list of Terminal.
            /// </summary>
            public Task<List<Terminal>> Terminal_GetByTerminalTypeCodeAsync(string terminalTypeCode, string[]? includes) =>
                connection.InvokeCoreAsync<List<Terminal>>(nameof(Terminal_GetByTerminalTypeCodeAsync), new object?[] { terminalTypeCode, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;TerminalPrinter&gt;.
            /// </summary>
            public Task<List<TerminalPrinter>> TerminalPrinter_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<TerminalPrinter>>(nameof(TerminalPrinter_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// terminalId then printers, a list of plain strings; the reply lists TerminalPrinter
            /// entities.
            /// </summary>
            public Task<List<TerminalPrinter>> TerminalPrinter_SyncAllAsync(Guid terminalId, List<string> printers) =>
                connection.InvokeCoreAsync<List<TerminalPrinter>>(nameof(TerminalPrinter_SyncAllAsync), new object?[] { terminalId, printers }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;TerminalScreen&gt;.
            /// </summary>
            public Task<List<TerminalScreen>> TerminalScreen_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<TerminalScreen>>(nameof(TerminalScreen_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The returned TerminalState is a new object carrying what the server set.
            /// </summary>
            public Task<TerminalState> TerminalState_AddAsync(TerminalState terminalState) =>
                connection.InvokeCoreAsync<TerminalState>(nameof(TerminalState_AddAsync), new object?[] { terminalState }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply may be null.
            /// </summary>
            public Task<TerminalState?> TerminalState_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<TerminalState?>(nameof(TerminalState_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;TerminalState&gt;.
            /// </summary>
            public Task<List<TerminalState>> TerminalState_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<TerminalState>>(nameof(TerminalState_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<TerminalState>> TerminalState_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<TerminalState>>(nameof(TerminalState_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Use the returned TerminalState; the argument is not changed by the reply.
            /// </summary>
            public Task<TerminalState> TerminalState_UpdateAsync(TerminalState terminalState) =>
                connection.InvokeCoreAsync<TerminalState>(nameof(TerminalState_UpdateAsync), new object?[] { terminalState }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted; a null includes is sent as null.
            /// </summary>
            public Task<List<TerminalTemplate>> TerminalTemplate_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<TerminalTemplate>>(nameof(TerminalTemplate_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<TerminalTemplate>> TerminalTemplate_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<TerminalTemplate>>(nameof(TerminalTemplate_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Four arguments with no filter slot; the reply is one page.
            /// </summary>
            public Task<PaginatedResult<TerminalTemplate>> TerminalTemplate_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<TerminalTemplate>>(nameof(TerminalTemplate_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply may be null.
            /// </summary>
            public Task<TerminalTemplate?> TerminalTemplate_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<TerminalTemplate?>(nameof(TerminalTemplate_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// The returned TerminalTemplate is a new object carrying what the server set.
            /// </summary>
            public Task<TerminalTemplate> TerminalTemplate_AddAsync(TerminalTemplate terminalTemplate) =>
                connection.InvokeCoreAsync<TerminalTemplate>(nameof(TerminalTemplate_AddAsync), new object?[] { terminalTemplate }, cancellationToken: default);

            /// <summary>
            /// Use the returned TerminalTemplate; the argument is not changed.
            /// </summary>
            public Task<TerminalTemplate> TerminalTemplate_UpdateAsync(TerminalTemplate terminalTemplate) =>
                connection.InvokeCoreAsync<TerminalTemplate>(nameof(TerminalTemplate_UpdateAsync), new object?[] { terminalTemplate }, cancellationToken: default);

            /// <summary>
            /// Sends the whole TerminalTemplate and reads the server's bool.
            /// </summary>
            public Task<bool> TerminalTemplate_DeleteAsync(TerminalTemplate terminalTemplate) =>
                connection.InvokeCoreAsync<bool>(nameof(TerminalTemplate_DeleteAsync), new object?[] { terminalTemplate }, cancellationToken: default);

            /// <summary>
            /// The reply is TerminalTemplate? here, while GetLast, GetNext and GetPrevious lack the
            /// ?; all can still return null.
            /// </summary>
            public Task<TerminalTemplate?> TerminalTemplate_GetFirstAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<TerminalTemplate?>(nameof(TerminalTemplate_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as TerminalTemplate_GetFirstAsync.
            /// </summary>
            public Task<TerminalTemplate> TerminalTemplate_GetLastAsync(List<OrderCriterion<TerminalTemplate>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<TerminalTemplate>(nameof(TerminalTemplate_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<TerminalTemplate> TerminalTemplate_GetNextAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<TerminalTemplate>(nameof(TerminalTemplate_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors TerminalTemplate_GetNextAsync argument for argument.
            /// </summary>
            public Task<TerminalTemplate> TerminalTemplate_GetPreviousAsync(Guid currentId, List<OrderCriterion<TerminalTemplate>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<TerminalTemplate>(nameof(TerminalTemplate_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;TerminalTemplateScreen&gt;.
            /// </summary>
            public Task<List<TerminalTemplateScreen>> TerminalTemplateScreen_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<TerminalTemplateScreen>>(nameof(TerminalTemplateScreen_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;TerminalType&gt;.
            /// </summary>
            public Task<List<TerminalType>> TerminalType_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<TerminalType>>(nameof(TerminalType_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// code then includes; the reply may be null.
            /// </summary>
            public Task<TradeLot?> TradeLot_FindByCodeAsync(string code, string[]? includes) =>
                connection.InvokeCoreAsync<TradeLot?>(nameof(TradeLot_FindByCodeAsync), new object?[] { code, includes }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply may be null.
            /// </summary>
            public Task<TradeLot?> TradeLot_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<TradeLot?>(nameof(TradeLot_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;TradeLot&gt;.
            /// </summary>
            public Task<List<TradeLot>> TradeLot_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<TradeLot>>(nameof(TradeLot_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Sends the TradeLot as it stands; the reply is TradeLot? and may be null.
            /// </summary>
            public Task<TradeLot?> TradeLot_SaveAsync(TradeLot tradeLot) =>
                connection.InvokeCoreAsync<TradeLot?>(nameof(TradeLot_SaveAsync), new object?[] { tradeLot }, cancellationToken: default);

            /// <summary>
            /// The returned UOM is a new object carrying what the server set.
            /// </summary>
            public Task<UOM> UOM_AddAsync(UOM uom) =>
                connection.InvokeCoreAsync<UOM>(nameof(UOM_AddAsync), new object?[] { uom }, cancellationToken: default);

            /// <summary>
            /// Sends the whole UOM and reads the server's bool.
            /// </summary>
            public Task<bool> UOM_DeleteAsync(UOM uom) =>
                connection.InvokeCoreAsync<bool>(nameof(UOM_DeleteAsync), new object?[] { uom }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply type lacks ? but can still be null.
            /// </summary>
            public Task<UOM> UOM_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<UOM>(nameof(UOM_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;UOM&gt;.
            /// </summary>
            public Task<List<UOM>> UOM_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<UOM>>(nameof(UOM_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// orderCriteria is non-nullable here by annotation only.
            /// </summary>
            public Task<UOM> UOM_GetFirstAsync(List<OrderCriterion<UOM>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<UOM>(nameof(UOM_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as UOM_GetFirstAsync.
            /// </summary>
            public Task<UOM> UOM_GetLastAsync(List<OrderCriterion<UOM>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<UOM>(nameof(UOM_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<UOM> UOM_GetNextAsync(Guid currentId, List<OrderCriterion<UOM>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<UOM>(nameof(UOM_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Four arguments with no filter slot.
            /// </summary>
            public Task<PaginatedResult<UOM>> UOM_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<UOM>>(nameof(UOM_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors UOM_GetNextAsync argument for argument.
            /// </summary>
            public Task<UOM> UOM_GetPreviousAsync(Guid currentId, List<OrderCriterion<UOM>> orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<UOM>(nameof(UOM_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<UOM>> UOM_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<UOM>>(nameof(UOM_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Use the returned UOM; the argument is not changed by the reply.
            /// </summary>
            public Task<UOM> UOM_UpdateAsync(UOM uom) =>
                connection.InvokeCoreAsync<UOM>(nameof(UOM_UpdateAsync), new object?[] { uom }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;UOMCategory&gt;.
            /// </summary>
            public Task<List<UOMCategory>> UOMCategory_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<UOMCategory>>(nameof(UOMCategory_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime order; the reply list itself may be null.
            /// </summary>
            public Task<List<UOMCategory>?> UOMCategory_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<UOMCategory>?>(nameof(UOMCategory_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Use the returned User; the argument is not changed by the reply.
            /// </summary>
            public Task<User> User_UpdateAsync(User user) =>
                connection.InvokeCoreAsync<User>(nameof(User_UpdateAsync), new object?[] { user }, cancellationToken: default);

            /// <summary>
            /// The returned User is a new object carrying what the server set.
            /// </summary>
            public Task<User> User_AddAsync(User user) =>
                connection.InvokeCoreAsync<User>(nameof(User_AddAsync), new object?[] { user }, cancellationToken: default);

            /// <summary>
            /// Sends the whole User and reads the server's bool.
            /// </summary>
            public Task<bool> User_DeleteAsync(User user) =>
                connection.InvokeCoreAsync<bool>(nameof(User_DeleteAsync), new object?[] { user }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply may be null.
            /// </summary>
            public Task<User?> User_FindByIdAsync(Guid id, string[]? includes) =>
                connection.InvokeCoreAsync<User?>(nameof(User_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;User&gt;.
            /// </summary>
            public Task<List<User>> User_GetAllAsync(string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<User>>(nameof(User_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// Four arguments with no filter slot.
            /// </summary>
            public Task<PaginatedResult<User>> User_GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes) =>
                connection.InvokeCoreAsync<PaginatedResult<User>>(nameof(User_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<User>> User_GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<User>>(nameof(User_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// userId may be null and is then sent as null; the reply is only a bool, so no User
            /// crosses the wire.
            /// </summary>
            public Task<bool> User_PinCodeExistsAsync(string pinCode, Guid? userId) =>
                connection.InvokeCoreAsync<bool>(nameof(User_PinCodeExistsAsync), new object?[] { pinCode, userId }, cancellationToken: default);

            /// <summary>
            /// pinCode then includes; the reply may be null.
            /// </summary>
            public Task<User?> User_FindByPinCodeAsync(string pinCode, string[]? includes) =>
                connection.InvokeCoreAsync<User?>(nameof(User_FindByPinCodeAsync), new object?[] { pinCode, includes }, cancellationToken: default);

            /// <summary>
            /// username then includes; the reply may be null.
            /// </summary>
            public Task<User?> User_FindByUsernameAsync(string username, string[]? includes) =>
                connection.InvokeCoreAsync<User?>(nameof(User_FindByUsernameAsync), new object?[] { username, includes }, cancellationToken: default);

            /// <summary>
            /// orderCriteria may be null and is then sent as null.
            /// </summary>
            public Task<User?> User_GetFirstAsync(List<OrderCriterion<User>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<User?>(nameof(User_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as User_GetFirstAsync.
            /// </summary>
            public Task<User?> User_GetLastAsync(List<OrderCriterion<User>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<User?>(nameof(User_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<User?> User_GetNextAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<User?>(nameof(User_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Mirrors User_GetNextAsync argument for argument.
            /// </summary>
            public Task<User?> User_GetPreviousAsync(Guid currentId, List<OrderCriterion<User>>? orderCriteria, string[]? includes) =>
                connection.InvokeCoreAsync<User?>(nameof(User_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The returned Vehicle is a new object carrying what the server set.
            /// </summary>
            public Task<Vehicle> Vehicle_AddAsync(Vehicle vehicle) =>
                connection.InvokeCoreAsync<Vehicle>(nameof(Vehicle_AddAsync), new object?[] { vehicle }, cancellationToken: default);

            /// <summary>
            /// Use the returned Vehicle; the argument is not changed by the reply.
            /// </summary>
            public Task<Vehicle> Vehicle_UpdateAsync(Vehicle vehicle) =>
                connection.InvokeCoreAsync<Vehicle>(nameof(Vehicle_UpdateAsync), new object?[] { vehicle }, cancellationToken: default);

            /// <summary>
            /// Sends the whole Vehicle and reads the server's bool.
            /// </summary>
            public Task<bool> Vehicle_DeleteAsync(Vehicle vehicle) =>
                connection.InvokeCoreAsync<bool>(nameof(Vehicle_DeleteAsync), new object?[] { vehicle }, cancellationToken: default);

            /// <summary>
            /// id then includes; the reply may be null.
            /// </summary>
            public Task<Vehicle?> Vehicle_FindByIdAsync(Guid id, string[] includes) =>
                connection.InvokeCoreAsync<Vehicle?>(nameof(Vehicle_FindByIdAsync), new object?[] { id, includes }, cancellationToken: default);

            /// <summary>
            /// licensePlate is sent as passed, then includes; the reply may be null.
            /// </summary>
            public Task<Vehicle?> Vehicle_FindByLicensePlateAsync(string licensePlate, string[] includes) =>
                connection.InvokeCoreAsync<Vehicle?>(nameof(Vehicle_FindByLicensePlateAsync), new object?[] { licensePlate, includes }, cancellationToken: default);

            /// <summary>
            /// includes then includeDeleted, read into List&lt;Vehicle&gt;.
            /// </summary>
            public Task<List<Vehicle>> Vehicle_GetAllAsync(string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Vehicle>>(nameof(Vehicle_GetAllAsync), new object?[] { includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// orderCriteria is non-nullable here by annotation only.
            /// </summary>
            public Task<Vehicle?> Vehicle_GetFirstAsync(List<OrderCriterion<Vehicle>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Vehicle?>(nameof(Vehicle_GetFirstAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// Same arguments as Vehicle_GetFirstAsync.
            /// </summary>
            public Task<Vehicle?> Vehicle_GetLastAsync(List<OrderCriterion<Vehicle>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Vehicle?>(nameof(Vehicle_GetLastAsync), new object?[] { orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// currentId first, then orderCriteria and includes.
            /// </summary>
            public Task<Vehicle?> Vehicle_GetNextAsync(Guid currentId, List<OrderCriterion<Vehicle>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Vehicle?>(nameof(Vehicle_GetNextAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The last argument is named includeProperties but fills the includes slot.
            /// </summary>
            public Task<PaginatedResult<Vehicle>> Vehicle_GetPaginatedAsync(int pageNumber, int pageSize, string search, string[] includeProperties) =>
                connection.InvokeCoreAsync<PaginatedResult<Vehicle>>(nameof(Vehicle_GetPaginatedAsync), new object?[] { pageNumber, pageSize, search, includeProperties }, cancellationToken: default);

            /// <summary>
            /// Mirrors Vehicle_GetNextAsync argument for argument.
            /// </summary>
            public Task<Vehicle?> Vehicle_GetPreviousAsync(Guid currentId, List<OrderCriterion<Vehicle>> orderCriteria, string[] includes) =>
                connection.InvokeCoreAsync<Vehicle?>(nameof(Vehicle_GetPreviousAsync), new object?[] { currentId, orderCriteria, includes }, cancellationToken: default);

            /// <summary>
            /// The usual dateTime, includes, includeDeleted order.
            /// </summary>
            public Task<List<Vehicle>> Vehicle_GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted) =>
                connection.InvokeCoreAsync<List<Vehicle>>(nameof(Vehicle_GetUpdatedSinceAsync), new object?[] { dateTime, includes, includeDeleted }, cancellationToken: default);

            /// <summary>
            /// (int, int) has no element names at all; callers read Item1 and Item2, which hold the
            /// server's two values in order.
            /// </summary>
            public Task<(int, int)> Vehicle_SaveManyAsync(List<Vehicle> vehicles) =>
                connection.InvokeCoreAsync<(int, int)>(nameof(Vehicle_SaveManyAsync), new object?[] { vehicles }, cancellationToken: default);
        }
    }
}
#nullable restore
