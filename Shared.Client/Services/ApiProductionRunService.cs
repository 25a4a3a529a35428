/*
 * Client-side production run service that forwards each query and command to the API client hub.
 * Saves, deletes and batch confirmations also publish the change to the entity event store.
 * Lookups, listings and the two quantity increments only return what the hub sends back and raise
 * nothing. Each event is raised after its hub call completes, so a hub call that throws raises no
 * event.
 */
using Shared.Data.Entities;
using Shared.Client.Interfaces;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductionRunService : IProductionRunService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiProductionRunService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<ProductionRun?> FindByIdAsync(Guid id, string[] includes)
        => await _apiClient.Hub.ProductionRun_FindByIdAsync(id, includes);

    /// <summary>
    /// Returns whatever nullable run the hub finds for that one egg grader.
    /// </summary>
    public async Task<ProductionRun?> FindUnfinishedAsync(Guid eggGraderId, string[] includes)
        => await _apiClient.Hub.ProductionRun_FindUnfinishedAsync(eggGraderId, includes);

    public async Task<List<ProductionRun>> GetAllAsync(string[] includes, bool includeDeleted)
        => await _apiClient.Hub.ProductionRun_GetAllAsync(includes, includeDeleted);

    public async Task<List<ProductionRun>> GetUnfinishedAsync(string[] includes)
        => await _apiClient.Hub.ProductionRun_GetUnfinishedAsync(includes);

    public async Task<ProductionRun?> IncrementProductionRunProductQuantityByEggGraderIdAsync(Guid eggGraderId, string gtin)
        => await _apiClient.Hub.ProductionRun_IncrementProductionRunProductQuantityByEggGraderIdAsync(eggGraderId, gtin);

    public async Task<ProductionRun?> IncrementProductionRunProductReportedQuantityByEggGraderIdAsync(Guid eggGraderId, string gtin)
        => await _apiClient.Hub.ProductionRun_IncrementProductionRunProductReportedQuantityByEggGraderIdAsync(eggGraderId, gtin);

    public async Task<ProductionRun?> SaveAsync(ProductionRun productionRun)
    {
        // Read before the hub call, so the event kind follows the run as the caller passed it: a
        // null Id raises a created event, and any other Id raises an updated one.
        var isNew = productionRun.Id is null;
        var result = await _apiClient.Hub.ProductionRun_SaveAsync(productionRun);
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<ProductionRun>(result));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun>(result));
        return result;
    }

    public async Task<bool> DeleteAsync(ProductionRun productionRun)
    {
        var result = await _apiClient.Hub.ProductionRun_DeleteAsync(productionRun);
        // Only a true result raises the deleted event, and that event carries the caller's
        // instance because the hub answers with a bool, not a run.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<ProductionRun>(productionRun));
        return result;
    }

    public async Task<ProductionRun?> ConfirmBatchByproductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        var result = await _apiClient.Hub.ProductionRun_ConfirmBatchByproductsAsync(productionRunId, productionBatchId);
        // The updated event is raised with whatever run the hub returned, with no null check on
        // it.
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun>(result));
        return result;
    }

    public async Task<ProductionRun?> ConfirmBatchFinishedProductsAsync(Guid productionRunId, Guid productionBatchId)
    {
        var result = await _apiClient.Hub.ProductionRun_ConfirmBatchFinishedProductsAsync(productionRunId, productionBatchId);
        await _entityEventStore.Raise(new EntityUpdatedEvent<ProductionRun>(result));
        return result;
    }
}
