/*
 * Forwards every product operation to the API client's hub and returns the hub's result, keeping
 * no product state of its own. Only the writing methods (add, update, delete and save-many) also
 * raise an entity event through the event store. They raise it only after the hub call has
 * completed, so a call that throws raises nothing. SaveAsync picks add or update by whether the
 * product has an Id.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductService(
    IApiClient apiClient,
    IEntityEventStore entityEventStore
) : IProductService
{
    private readonly IApiClient _apiClient = apiClient;
    private readonly IEntityEventStore _entityEventStore = entityEventStore;

    /// <summary>
    /// The created event carries the product passed in, not the saved instance the hub returns, so
    /// listeners see the caller's object.
    /// </summary>
    public async Task<Product> AddAsync(Product product)
    {
        var saved = await _apiClient.Hub.Product_AddAsync(product);
        await _entityEventStore.Raise(
            new EntityCreatedEvent<Product>(product)
        );
        return saved;
    }

    /// <summary>
    /// The deleted event is raised whether the hub returns true or false, so callers who need to
    /// know if anything was removed must check the returned flag.
    /// </summary>
    public async Task<bool> DeleteAsync(Product product)
    {
        var result = await _apiClient.Hub.Product_DeleteAsync(product);
        await _entityEventStore.Raise(
            new EntityDeletedEvent<Product>(product)
        );
        return result;
    }

    /// <summary>
    /// Lookups like this one pass their arguments and the optional includes array straight to the
    /// hub, with no checking or caching here and no event raised.
    /// </summary>
    public async Task<Product>? FindByBarcodeAsync(
        string barcode,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_FindByBarcodeAsync(barcode, includes);

    public async Task<Product>? FindByIdAsync(
        Guid id,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_FindByIdAsync(id, includes);

    public async Task<Product>? FindByPackagingGTINAsync(
        string gtin,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_FindByPackagingGTINAsync(gtin, includes);

    public async Task<Product>? FindByReferenceAsync(
        string reference,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_FindByReferenceAsync(reference, includes);

    public async Task<Product> FindBySupplierGTINAsync(
        Guid supplierId,
        string gtin,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_FindBySupplierGTINAsync(
        supplierId,
        gtin,
        includes
    );

    public async Task<Product> FindBySupplierReferenceAsync(
        Guid supplierId,
        string reference,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_FindBySupplierReferenceAsync(
        supplierId,
        reference,
        includes
    );

    public async Task<List<Product>> GetAllAsync(
        ProductFilter? filter = null,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_GetAllAsync(filter, includes);

    public async Task<Product> GetFirstAsync(
        List<OrderCriterion<Product>> orderCriteria = null,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_GetFirstAsync(orderCriteria, includes);

    public async Task<Product>? GetLastAsync(
        List<OrderCriterion<Product>> orderCriteria = null,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_GetLastAsync(orderCriteria, includes);

    public async Task<Product>? GetNextAsync(
        Guid currentId,
        List<OrderCriterion<Product>> orderCriteria = null,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_GetNextAsync(
        currentId,
        orderCriteria,
        includes
    );

    public async Task<List<Product>> GetOfTypeAsync(
        Guid productTypeId,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_GetOfTypeAsync(productTypeId, includes);

    /// <summary>
    /// Page number, page size and search text reach the hub unchecked, since this method adds no
    /// bounds of its own.
    /// </summary>
    public async Task<PaginatedResult<Product>> GetPaginatedAsync(
        int pageNumber,
        int pageSize,
        string search,
        ProductFilter? filter = null,
        string[]? includeProperties = null
    ) => await _apiClient.Hub.Product_GetPaginatedAsync(
        pageNumber,
        pageSize,
        search,
        filter,
        includeProperties
    );

    public async Task<Product>? GetPreviousAsync(
        Guid currentId,
        List<OrderCriterion<Product>> orderCriteria = null,
        string[]? includes = null
    ) => await _apiClient.Hub.Product_GetPreviousAsync(
        currentId,
        orderCriteria,
        includes
    );

    /// <summary>
    /// includeDeleted defaults to false and is forwarded, with the date and includes, exactly as
    /// given.
    /// </summary>
    public async Task<List<Product>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false
    ) => await _apiClient.Hub.Product_GetUpdatedSinceAsync(
        dateTime,
        includes,
        includeDeleted
    );

    /// <summary>
    /// A product whose Id is null is treated as new and goes to AddAsync. Any non-null Id, even one
    /// the server does not know, goes to UpdateAsync. Either way the matching single-entity event
    /// is raised.
    /// </summary>
    public async Task<Product> SaveAsync(Product product)
    {
        if (product.Id is null)
            return await AddAsync(product);
        return await UpdateAsync(product);
    }

    public async Task<(int Added, int Updated)> SaveManyAsync(
        List<Product> products
    )
    {
        var countAddedUpdated = await _apiClient.Hub.Product_SaveManyAsync(
            products
        );

        // One batch event stands in for per-product events. It carries the hub's added and updated
        // counts and a fixed zero as the third count. For example, if the hub reports (2, 3), the
        // event carries 2, 3 and 0.
        await _entityEventStore.Raise(
            new EntitiesChangedEvent<Product>(
                countAddedUpdated.Added,
                countAddedUpdated.Updated,
                0
            )
        );

        return countAddedUpdated;
    }

    public async Task<Product> UpdateAsync(Product product)
    {
        // As with add, the updated event carries the argument rather than the product the hub
        // returns.
        var updated = await _apiClient.Hub.Product_UpdateAsync(product);
        await _entityEventStore.Raise(
            new EntityUpdatedEvent<Product>(product)
        );
        return updated;
    }
}
