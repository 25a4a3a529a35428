/*
 * Client-side mapping service that forwards every call to the API client's hub and, for the three
 * write operations, raises an entity event on the shared event store once the server call has
 * finished. The read methods return the hub's task directly without awaiting it, so results and
 * exceptions reach the caller unchanged and no event is raised. The write methods await the server
 * first, so if that call throws, no event is raised.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Client.Interfaces;
using Shared.Events.Interfaces;
using Shared.Events;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductHandlingUnitTypeMappingService : IProductHandlingUnitTypeMappingService
{
    /// <summary>
    /// Both dependencies are supplied through the constructor and stored as given, with no null
    /// checks.
    /// </summary>
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductHandlingUnitTypeMappingService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<ProductHandlingUnitTypeMapping> AddAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
    {
        var result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_AddAsync(productHandlingUnitTypeMapping);
        // The event carries the instance the server returned, with its new Id.
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductHandlingUnitTypeMapping>(result));
        return result;
    }

    public async Task<bool> DeleteAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
    {
        // The event below is raised only when the server returns true, and only if the call does
        // not throw.
        var result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_DeleteAsync(productHandlingUnitTypeMapping);
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<ProductHandlingUnitTypeMapping>(productHandlingUnitTypeMapping));
        return result;
    }

    /// <summary>
    /// Returns whatever the hub produces for this id; this method adds no handling for an id that
    /// does not exist.
    /// </summary>
    public Task<ProductHandlingUnitTypeMapping> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return _apiClient.Hub.ProductHandlingUnitTypeMapping_FindByIdAsync(id, includes);
    }

    public Task<List<ProductHandlingUnitTypeMapping>?> GetAllAsync(ProductHandlingUnitTypeMappingFilter filter, string[]? includes = null, bool includeDeleted = false)
    {
        return _apiClient.Hub.ProductHandlingUnitTypeMapping_GetAllAsync(filter, includes, includeDeleted);
    }

    /// <summary>
    /// Paging and search values are passed through as given; this method does not check the range
    /// of pageNumber or pageSize.
    /// </summary>
    public Task<PaginatedResult<ProductHandlingUnitTypeMapping>> GetPaginatedAsync(
        int pageNumber,
        int pageSize,
        string? search,
        string[]? includeProperties)
    {
        return _apiClient.Hub.ProductHandlingUnitTypeMapping_GetPaginatedAsync(pageNumber, pageSize, search, includeProperties);
    }

    /// <summary>
    /// The dateTime value is sent as given, with no time zone conversion here.
    /// </summary>
    public Task<List<ProductHandlingUnitTypeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return _apiClient.Hub.ProductHandlingUnitTypeMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<ProductHandlingUnitTypeMapping> UpdateAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping)
    {
        var result = await _apiClient.Hub.ProductHandlingUnitTypeMapping_UpdateAsync(productHandlingUnitTypeMapping);
        // Unlike AddAsync, the event carries the instance the caller passed in rather than the
        // server's result, so listeners see the caller's copy even if the returned one differs.
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductHandlingUnitTypeMapping>(productHandlingUnitTypeMapping));
        return result;
    }
}
