/*
 * Forwards egg grader product reads and writes to hub calls on the API client and returns what the
 * hub returns. After each completed write it raises a matching entity event on the event store so
 * other parts of the client can react. Reads raise no events.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// Shared.Client implementation of <see cref="IEggGraderProductService"/>.
/// Uses <see cref="IApiClient"/> for data operations and <see cref="IEntityEventStore"/> to emit events.
/// </summary>
public class ApiEggGraderProductService : IEggGraderProductService
{
    /// <summary>
    /// Both dependencies are set once in the constructor, so every call on an instance uses the
    /// same client and event store.
    /// </summary>
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderProductService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<EggGraderProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderProduct_GetAllAsync(includes, includeDeleted);
    }

    public async Task<List<EggGraderProduct>> GetByEggGraderIdAsync(Guid eggGraderId, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGraderProduct_GetByEggGraderIdAsync(eggGraderId, includes);
    }

    public async Task<EggGraderProduct> SaveAsync(EggGraderProduct eggGraderProduct)
    {
        // Checked before the hub call, which may assign the Id. A null Id means a created event
        // follows the save; otherwise an updated event follows.
        var isNew = eggGraderProduct.Id == null;

        var product = await _apiClient.Hub.EggGraderProduct_SaveAsync(eggGraderProduct);
        if (isNew)
            await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProduct>(product));
        else
            await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProduct>(eggGraderProduct));

        return product;
    }

    /// <summary>
    /// Deletes an egg grader product
    /// </summary>
    /// <param name="eggGraderProduct">Egg grader product to delete</param>
    /// <returns>True if deleted, false otherwise</returns>
    public async Task<bool> DeleteAsync(EggGraderProduct eggGraderProduct)
    {
        var result = await _apiClient.Hub.EggGraderProduct_DeleteAsync(eggGraderProduct);

        // A false result raises no event, so listeners hear only about deletions the hub reported.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<EggGraderProduct>(eggGraderProduct));

        return result;
    }

    /// <summary>
    /// Saves many products
    /// </summary>
    /// <param name="products">products to save</param>
    /// <returns>Number Inserted/Updated</returns>
    public async Task<(int Inserted, int Updated)> SaveManyAsync(List<Product> products)
    {
        var result = await _apiClient.Hub.Product_SaveManyAsync(products);

        // The deleted count is fixed at zero. For example, a result of 3 added and 2 updated
        // raises one event carrying 3, 2 and 0, not one event per product.
        await _entityEventStore.Raise(new EntitiesChangedEvent<Product>(result.Added, result.Updated, 0));

        return result;
    }
}
