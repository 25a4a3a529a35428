/*
 * Forwards each product egg size mapping operation to the API client's hub. Reads return the hub's
 * result directly and raise no event. Add, delete and update first await the hub call, then raise
 * a created, deleted or updated entity event through the event store, then return the hub's
 * result.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductEggSizeMappingService(IApiClient apiClient, IEntityEventStore entityEventStore) : IProductEggSizeMappingService
{
    private readonly IApiClient _apiClient = apiClient;
    private IEntityEventStore _entityEventStore = entityEventStore;
    async Task<ProductEggSizeMapping> IProductEggSizeMappingService.AddAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        // If the hub call throws, the event below is never raised.
        var result = await _apiClient.Hub.ProductEggSizeMapping_AddAsync(ProductEggSizeMapping);
        // The event carries the mapping passed in, not the result returned by the hub.
        await _entityEventStore.Raise(new EntityCreatedEvent<ProductEggSizeMapping>(ProductEggSizeMapping));
        return result;
    }

    async Task<bool> IProductEggSizeMappingService.DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        // The deleted event below is raised whether this returns true or false.
        var result = await _apiClient.Hub.ProductEggSizeMapping_DeleteAsync(ProductEggSizeMapping);
        await _entityEventStore.Raise(new EntityDeletedEvent<ProductEggSizeMapping>(ProductEggSizeMapping));
        return result;
    }

    async Task<ProductEggSizeMapping> IProductEggSizeMappingService.FindByIdAsync(Guid id, string[] includes)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_FindByIdAsync(id, includes);
    }

    async Task<List<ProductEggSizeMapping>> IProductEggSizeMappingService.GetAllAsync(ProductEggSizeMappingFilter filter, string[] includes, bool includeDeleted)
    {
        // Filter, includes and includeDeleted are passed to the hub unchanged.
        return await _apiClient.Hub.ProductEggSizeMapping_GetAllAsync(filter, includes, includeDeleted);
    }

    async Task<List<ProductEggSizeMapping>> IProductEggSizeMappingService.GetByProductIdAsync(Guid productId, string[] includes)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetByProductIdAsync(productId, includes);
    }

    async Task<List<ProductEggSizeMapping>> IProductEggSizeMappingService.GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted)
    {
        return await _apiClient.Hub.ProductEggSizeMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    async Task<ProductEggSizeMapping> IProductEggSizeMappingService.UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping)
    {
        // Events are raised only once this call has completed, so updates that fail raise nothing.
        var result = await _apiClient.Hub.ProductEggSizeMapping_UpdateAsync(ProductEggSizeMapping);
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductEggSizeMapping>(ProductEggSizeMapping));
        return result;
    }
}
