/*
 * Gives the client side of the packaging-type service by passing each call to a same-named method
 * on the API client's hub and returning its result unchanged. Reads pass straight through. Delete
 * and save also raise an entity event through the shared event store once the hub call has
 * finished. The hub call always runs first, so listeners are told only after the server has
 * answered.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Client.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductPackagingTypeService : IProductPackagingTypeService
{
    /// <summary>
    /// Every method in this class calls through this client's Hub.
    /// </summary>
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Receives the created, updated and deleted events that follow successful writes.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductPackagingTypeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }
    public Task<bool> DeleteAsync(ProductPackagingType productPackagingType)
    {
        // Returns the task of the local async function below. If the hub call throws, the fault
        // surfaces on that task and no event is raised.
        return DeleteCore(productPackagingType);
        async Task<bool> DeleteCore(ProductPackagingType productPackagingType)
        {
            var result = await _apiClient.Hub.ProductPackagingType_DeleteAsync(productPackagingType);
            // Raised only after the hub call completes without throwing and returns true, so
            // listeners hear only of deletes the server performed.
            if (result)
                await _entityEventStore.Raise(new EntityDeletedEvent<ProductPackagingType>(productPackagingType));
            return result;
        }
    }
    public async Task<ProductPackagingType?> FindByIdAsync(Guid id, params string[]? includes)
    {
        return await _apiClient.Hub.ProductPackagingType_FindByIdAsync(id, includes);
    }
    public async Task<List<ProductPackagingType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductPackagingType_GetAllAsync(includes, includeDeleted);
    }
    public async Task<ProductPackagingType?> GetFirstAsync(List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductPackagingType_GetFirstAsync(orderCriteria, includes);
    }
    public async Task<ProductPackagingType?> GetLastAsync(List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductPackagingType_GetLastAsync(orderCriteria, includes);
    }
    public async Task<ProductPackagingType?> GetNextAsync(Guid currentId, List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductPackagingType_GetNextAsync(currentId, orderCriteria, includes);
    }
    /// <summary>
    /// Page number, page size and search go through without checks, so any range rules are the
    /// server's.
    /// </summary>
    public async Task<PaginatedResult<ProductPackagingType>> GetPaginatedAsync(int pageNumber, int pageSize, string search, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductPackagingType_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }
    public async Task<ProductPackagingType?> GetPreviousAsync(Guid currentId, List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes = null)
    {
        return await _apiClient.Hub.ProductPackagingType_GetPreviousAsync(currentId, orderCriteria, includes);
    }
    /// <summary>
    /// The timestamp is forwarded as given; this method does not convert it.
    /// </summary>
    public async Task<List<ProductPackagingType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted = false)
    {
        return await _apiClient.Hub.ProductPackagingType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
    public Task<ProductPackagingType> SaveAsync(ProductPackagingType productPackagingType)
    {
        return SaveAsyncCore(productPackagingType);
        async Task<ProductPackagingType> SaveAsyncCore(ProductPackagingType productPackagingType)
        {
            // Decided from the argument before the call, since the returned result may already
            // carry an Id. For example, Id null raises a created event, while an existing Id
            // raises an updated event.
            var isCreate = productPackagingType.Id == null;
            var result = await _apiClient.Hub.ProductPackagingType_SaveAsync(productPackagingType);
            if (isCreate)
            {
                // The event carries the returned result, so listeners see what the server filled
                // in, such as the new Id.
                await _entityEventStore.Raise(new EntityCreatedEvent<ProductPackagingType>(result));
            }
            else
            {
                // The update event carries the caller's instance, not the returned result.
                await _entityEventStore.Raise(new EntityUpdatedEvent<ProductPackagingType>(productPackagingType));
            }
            // If raising the event throws, the server save has already happened, but the caller
            // gets the exception instead of this result.
            return result;
        }
    }
}
