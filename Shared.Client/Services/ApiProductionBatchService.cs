/*
 * Client service for production batches that forwards reads to the API hub and, on save, raises
 * either a created or an updated event, chosen by whether the batch had an Id before the call.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Client.Interfaces;
using Shared.Events.Interfaces;
using Shared.Events;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductionBatchService : IProductionBatchService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductionBatchService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public Task<ProductionBatch> FindByIdAsync(Guid productionBatchId, string[]? includes = null)
    {
        return _apiClient.Hub.ProductionBatch_FindByIdAsync(productionBatchId, includes);
    }

    public Task<List<ProductionBatch>?> GetAllAsync(ProductionBatchFilter filter, string[]? includes = null, bool includeDeleted = false)
    {
        return _apiClient.Hub.ProductionBatch_GetAllAsync(filter, includes, includeDeleted);
    }

    public async Task<ProductionBatch> SaveAsync(ProductionBatch productionBatch)
    {
        // Read before the hub call, so the choice of event depends only on the batch as the caller
        // supplied it: a batch with a null Id raises a created event, and one with an Id raises an
        // updated event.
        var isNew = productionBatch.Id is null;
        var result = await _apiClient.Hub.ProductionBatch_SaveAsync(productionBatch);

        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<ProductionBatch>(productionBatch));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionBatch>(productionBatch));

        // If the hub call throws, no event is raised and the exception reaches the caller.
        return result;
    }
}
