/*
 * Implements the pack spec service by forwarding every call to the matching PackSpec_ method on
 * the API client's hub. Reads return the hub's result unchanged and raise no event. Writes (add,
 * update, delete) await the hub call first and then raise an entity event through the shared event
 * store, so listeners hear of a change only after the hub call has returned without throwing.
 * SaveAsync picks add or update from the Id.
 */
using Shared.Data.Entities;
using Shared.Common;
using Shared.Data.Common;
using Shared.Events.Interfaces;
using Shared.Events;
using Shared.Client.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPackSpecService : IPackSpecService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives the created, updated and deleted events raised after hub writes; the read methods
    /// never touch it.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiPackSpecService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<PackSpec> AddAsync(PackSpec packSpec)
    {
        var result = await _apiClient.Hub.PackSpec_AddAsync(packSpec);
        // The event is raised only after the hub call returns, so a call that throws raises
        // nothing. It carries the server's result, with its new Id.
        await _entityEventStore.Raise(new EntityCreatedEvent<PackSpec>(result));
        return result;
    }

    public async Task<bool> DeleteAsync(PackSpec packSpec)
    {
        var result = await _apiClient.Hub.PackSpec_DeleteAsync(packSpec);
        // A false reply means no delete happened, so no event is raised and false goes back to the
        // caller; the event carries the caller's object, since the hub returns only a bool.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<PackSpec>(packSpec));
        return result;
    }

    public async Task<PackSpec> FindByCodeAsync(string code, params string[] includes)
    {
        return await _apiClient.Hub.PackSpec_FindByCodeAsync(code, includes);
    }

    public async Task<PackSpec> FindByIdAsync(Guid id, params string[] includes)
    {
        return await _apiClient.Hub.PackSpec_FindByIdAsync(id, includes);
    }

    public async Task<List<PackSpec>> GetAllAsync(string[] includes, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpec_GetAllAsync(includes, includeDeleted);
    }

    public async Task<PackSpec> GetFirstAsync(List<OrderCriterion<PackSpec>> orderCriteria, params string[] includes)
    {
        return await _apiClient.Hub.PackSpec_GetFirstAsync(orderCriteria, includes);
    }    

    public async Task<PackSpec> GetLastAsync(List<OrderCriterion<PackSpec>> orderCriteria, params string[] includes)
    {
        return await _apiClient.Hub.PackSpec_GetLastAsync(orderCriteria, includes);
    }

    public async Task<PackSpec> GetNextAsync(Guid currentId, List<OrderCriterion<PackSpec>> orderCriteria, params string[] includes)
    {
        return await _apiClient.Hub.PackSpec_GetNextAsync(currentId, orderCriteria, includes);
    }

    public async Task<PaginatedResult<PackSpec>> GetPaginatedAsync(int pageNumber, int pageSize, string search, params string[] includes)
    {
        return await _apiClient.Hub.PackSpec_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<PackSpec> GetPreviousAsync(Guid currentId, List<OrderCriterion<PackSpec>> orderCriteria, params string[] includes)
    {
        return await _apiClient.Hub.PackSpec_GetPreviousAsync(currentId, orderCriteria, includes);
    }

    public async Task<List<PackSpec>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted = false)
    {
        return await _apiClient.Hub.PackSpec_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<PackSpec> SaveAsync(PackSpec packSpec)
    {
        // A null Id marks an entity not yet saved, so it goes to AddAsync and gets its Id from the
        // server; any non-null Id takes the update path.
        if (packSpec.Id == null)
        {
            return await AddAsync(packSpec);
        }
        else
        {
            return await UpdateAsync(packSpec);
        }
    }

    public async Task<PackSpec> UpdateAsync(PackSpec packSpec)
    {    
        var result = await _apiClient.Hub.PackSpec_UpdateAsync(packSpec);
        // Unlike AddAsync, the event carries the object passed in, not the hub's result, and is
        // raised whatever the hub returned, as long as the call did not throw.
        await _entityEventStore.Raise(new EntityUpdatedEvent<PackSpec>(packSpec));
        return result;
    }

}
