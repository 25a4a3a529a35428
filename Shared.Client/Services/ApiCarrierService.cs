/*
 * Implements the carrier service on the client by forwarding each operation to the API hub. For
 * writes, it also raises an entity event through the shared event store so that other client code
 * can react. Read calls return the hub's result unchanged. SaveAsync picks between adding and
 * updating, and one paginated overload converts its ordering before sending it.
 */
using Shared.Common;
using Shared.Client.Interfaces;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public partial class ApiCarrierService(IApiClient apiClient, IEntityEventStore entityEventStore) : ICarrierService
{
    public async Task<Carrier> AddAsync(Carrier carrier)
    {
        var result = await apiClient.Hub.Carrier_AddAsync(carrier);
        // The event carries the server's result, so listeners see the carrier with its new Id. The
        // event is raised only after the hub call returns; if the call throws, nothing is announced.
        await entityEventStore.Raise(new EntityCreatedEvent<Carrier>(result));
        return result;
    }

    public async Task<bool> DeleteAsync(Carrier carrier)
    {
        // The deleted event is raised only when the hub returns true. It carries the caller's
        // instance, because the hub returns only a flag. On false, nothing is announced.
        var result = await apiClient.Hub.Carrier_DeleteAsync(carrier);
        if (result)
            await entityEventStore.Raise(new EntityDeletedEvent<Carrier>(carrier));
        return result;
    }

    public async Task<Carrier?> FindByCodeAsync(string code, string[] includes)
    {
        return await apiClient.Hub.Carrier_FindByCodeAsync(code, includes);    
    }

    public async Task<Carrier?> FindByIdAsync(Guid id, string[] includes)
    {
        return await apiClient.Hub.Carrier_FindByIdAsync(id, includes);
    }

    public async Task<Carrier?> FindByVatNumberAsync(string vatNumber, string[] includes)
    {
        return await apiClient.Hub.Carrier_FindByVatNumberAsync(vatNumber, includes);
    }

    public async Task<List<Carrier>> GetAllAsync(CarrierFilter filter, string[] includes, bool includeDeleted)
    {
        return await apiClient.Hub.Carrier_GetAllAsync(filter, includes, includeDeleted);
    }

    public async Task<Carrier?> GetFirstAsync(List<OrderCriterion<Carrier>>? orderCriteria, string[] includes)
    {
        return await apiClient.Hub.Carrier_GetFirstAsync(orderCriteria, includes);
    }

    public async Task<Carrier?> GetLastAsync(List<OrderCriterion<Carrier>>? orderCriteria, string[] includes)
    {
        return await apiClient.Hub.Carrier_GetLastAsync(orderCriteria, includes);
    }

    /// <summary>
    /// The order criteria go to the hub as they are here, as they also do for first, last and
    /// previous. Only the ordered paginated overload converts them.
    /// </summary>
    public async Task<Carrier?> GetNextAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria, string[] includes)
    {
        return await apiClient.Hub.Carrier_GetNextAsync(currentId, orderCriteria, includes);
    }

    public async Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, CarrierFilter filter, string[] includes)
    {
        return await apiClient.Hub.Carrier_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    /// <summary>
    /// This overload differs from the filter overload above by ordering the page through criteria.
    /// It calls a separately named hub method.
    /// </summary>
    public async Task<PaginatedResult<Carrier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, List<OrderCriterion<Carrier>>? orderCriteria, string[] includes)
    {
        // Each criterion becomes a serializable pair of the normalized property name and its
        // direction. A null list stays null and is passed on as null.
        var serializableCriteria = orderCriteria?
            .Select(c => new SerializableOrderCriterion
            {
                fieldSelector = NormalizeLambda(c.PropertyName),
                direction = c.Direction
            }).ToList();

        return await apiClient.Hub.Carrier_GetPaginated2Async(pageNumber, pageSize, search, serializableCriteria, includes);
    }

    public async Task<Carrier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Carrier>>? orderCriteria, string[] includes)
    {
        return await apiClient.Hub.Carrier_GetPreviousAsync(currentId, orderCriteria, includes);
    }

    public async Task<List<Carrier>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
    {
        return await apiClient.Hub.Carrier_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// A null Id counts as a new carrier, so the call goes to AddAsync and raises a created event.
    /// Any other Id goes to UpdateAsync and raises an updated event. The event therefore comes from
    /// the method chosen, not from here.
    /// </summary>
    public async Task<Carrier> SaveAsync(Carrier carrier)
    {
        if (carrier.Id == null)
            return await AddAsync(carrier);

        return await UpdateAsync(carrier);
    }

    public async Task<(int created, int updated)> SaveManyAsync(List<Carrier> carriers)
    {
        var result = await apiClient.Hub.Carrier_SaveManyAsync(carriers);
        // The batch raises one summary event rather than one per carrier, with the deleted count
        // fixed at zero. For example, a hub result of (3, 2) raises a changed event with 3
        // created, 2 updated and 0 deleted.
        await entityEventStore.Raise(new EntitiesChangedEvent<Carrier>(result.created, result.updated, 0));
        return result;
    }

    public async Task<Carrier> UpdateAsync(Carrier carrier)
    {
        var result = await apiClient.Hub.Carrier_UpdateAsync(carrier);
        // Listeners receive the caller's instance rather than the returned one.
        await entityEventStore.Raise(new EntityUpdatedEvent<Carrier>(carrier));
        return result;
    }
}
