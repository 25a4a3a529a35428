/*
 * Client-side data access for locations and location types, implemented by forwarding each call to
 * the matching method on the API client's Hub and returning its answer. The location service also
 * raises created, updated and deleted entity events through the event store after a hub call
 * completes, so listeners can react to changes made through it. SaveAsync chooses between add and
 * update from the location's Id. The location-type service only exposes reads and raises no
 * events.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.DI.Attributes;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

[Service(ServiceType.Api, typeof(ILocationService))]
public class ApiLocationService : ILocationService
{
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives the change events this service raises after successful add, delete and update
    /// calls.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiLocationService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<Location> AddAsync(Location location)
    {
        var result = await _apiClient.Hub.Location_AddAsync(location);
        // The event is raised only after the hub call returns, so a failed add throws before
        // anything is announced. It carries the result the server sent back, with its new Id.
        await _entityEventStore.Raise(new EntityCreatedEvent<Location>(result));
        return result;
    }

    /// <summary>
    /// Returns the hub's verdict, and raises a deleted event only when that verdict is true.
    /// </summary>
    public async Task<bool> DeleteAsync(Location location)
    {
        var result = await _apiClient.Hub.Location_DeleteAsync(location);
        // A false result means the hub reported no deletion, so nothing is announced and false is
        // returned as is.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<Location>(location));
        return result;
    }

    /// <summary>
    /// Reads pass straight through to the hub with no caching or events, so each call is a fresh
    /// request.
    /// </summary>
    public async Task<Location> FindByIdAsync(Guid id, params string[] includes)
    {
        return await _apiClient.Hub.Location_FindByIdAsync(id, includes);
    }

    public async Task<List<Location>> GetAllAsync(LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Location_GetAllAsync(filter, includes, includeDeleted);
    }

    public async Task<Location> GetFirstAsync(List<OrderCriterion<Location>> orderCriteria, string[]? includes = null)
    {
        return await _apiClient.Hub.Location_GetFirstAsync(orderCriteria, includes);
    }

    public async Task<Location> GetLastAsync(List<OrderCriterion<Location>> orderCriteria, string[]? includes = null)
    {
        return await _apiClient.Hub.Location_GetLastAsync(orderCriteria, includes);
    }

    /// <summary>
    /// The current Id and the ordering criteria are both sent to the hub, which decides what the
    /// next item is.
    /// </summary>
    public async Task<Location> GetNextAsync(Guid currentId, List<OrderCriterion<Location>> orderCriteria, string[]? includes = null)
    {
        return await _apiClient.Hub.Location_GetNextAsync(currentId, orderCriteria, includes);
    }

    /// <summary>
    /// Page number, page size and search text are not checked here and reach the hub unchanged.
    /// </summary>
    public async Task<PaginatedResult<Location>> GetPaginatedAsync(int pageNumber, int pageSize, string search, LocationFilter filter, string[]? includes = null)
    {
        return await _apiClient.Hub.Location_GetPaginatedAsync(pageNumber, pageSize, search, filter, includes);
    }

    public async Task<Location> GetPreviousAsync(Guid currentId, List<OrderCriterion<Location>> orderCriteria, string[]? includes = null)
    {
        return await _apiClient.Hub.Location_GetPreviousAsync(currentId, orderCriteria, includes);
    }

    public async Task<List<Location>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Location_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<Location> SaveAsync(Location location)
    {
        // A location whose Id is null goes to AddAsync and gets a created event; one with an Id
        // goes to UpdateAsync and gets an updated event.
        return location.Id is null
            ? await AddAsync(location)
            : await UpdateAsync(location);
    }

    public async Task<Location> UpdateAsync(Location location)
    {
        var result = await _apiClient.Hub.Location_UpdateAsync(location);
        // The event carries the caller's location instead of the returned result, so listeners
        // may not see values the server filled in.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Location>(location));
        return result;
    }
}

[Service(ServiceType.Api, typeof(ILocationTypeService))]
public class ApiLocationTypeService : ILocationTypeService
{
    /// <summary>
    /// This service has no event store, so nothing it does notifies entity event listeners.
    /// </summary>
    private readonly IApiClient _apiClient;

    public ApiLocationTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<LocationType> FindByIdAsync(Guid id, params string[] includes)
    {
        return await _apiClient.Hub.LocationType_FindByIdAsync(id, includes);
    }

    public async Task<List<LocationType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.LocationType_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// Like the location version, this returns whatever the hub reports as changed since the given
    /// time, optionally including deleted items.
    /// </summary>
    public async Task<List<LocationType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.LocationType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
