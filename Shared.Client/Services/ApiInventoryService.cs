/*
 * Implements the inventory service contract by handing each call, with its arguments unchanged, to
 * the Hub of the injected API client and awaiting the result. The class adds no caching,
 * validation or conversion, so results and exceptions come straight from the hub.
 */
namespace Shared.Client.Services;

using Shared.Interfaces;
using Shared.Client.Interfaces;

using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Data.Models;
using Shared.Data.ValueObjects;

public class ApiInventoryService : IInventoryService
{
    /// <summary>
    /// The only state; it is assigned once in the constructor and shared by every method.
    /// </summary>
    readonly IApiClient _apiClient;

    /// <summary>
    /// No null check is made here, so a null client fails only when a method first reads Hub.
    /// </summary>
    public ApiInventoryService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// Null productTypeId or includes are passed through as given; the hub decides what they mean.
    /// </summary>
    public async Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId, string[]? includes)
        => await this._apiClient.Hub.Inventory_GetHandlingUnitsInLocationAsync(locationId, productTypeId, includes);

    public async Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(List<Guid>? productIds, InventoryFilter? filter = null)
        => await this._apiClient.Hub.Inventory_GetCurrentStockForProductsAndPackagingsAsync(productIds, filter);

    /// <summary>
    /// Takes the same arguments as the method above but returns a dictionary keyed by Guid.
    /// </summary>
    public async Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(List<Guid>? productIds, InventoryFilter? filter = null)
        => await this._apiClient.Hub.Inventory_GetCurrentStockForProductsAsync(productIds, filter);

    public async Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter filter)
        => await this._apiClient.Hub.Inventory_GetStockHistoryAsync(filter);

    public async Task<List<StockLevel>> Inventory_GetStockLevelsAsync(InventoryFilter filter)
        => await this._apiClient.Hub.Inventory_GetStockLevelsAsync(filter);

    public async Task<List<RawStockLevel>> Inventory_GetRawStockLevelsAsync(InventoryFilter filter)
        => await this._apiClient.Hub.Inventory_GetRawStockLevelsAsync(filter);

    public async Task<StockBalance> Inventory_GetStockBalanceAsync(Guid productId)
        => await this._apiClient.Hub.Inventory_GetStockBalanceAsync(productId);
}
