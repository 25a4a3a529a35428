/*
 * Read contract for stock. It returns handling units in a location, current quantities per product
 * or per product and packaging, and movement history. It also returns stock levels and raw stock
 * levels under an InventoryFilter, and one product's balance. Every member name carries an
 * Inventory_ prefix.
 */
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Data.Models;
using Shared.Data.ValueObjects;

namespace Shared.Interfaces
{
    public interface IInventoryService
    {
        Task<List<HandlingUnit>> Inventory_GetHandlingUnitsInLocationAsync(Guid locationId, Guid? productTypeId, string[]? includes);
        /// <summary>
        /// The product identifier list is nullable, and the filter is optional.
        /// </summary>
        Task<List<ProductQuantity>> Inventory_GetCurrentStockForProductsAndPackagingsAsync(List<Guid>? productIds, InventoryFilter? filter = null);
        /// <summary>
        /// Returns a quantity for each product, keyed by product identifier, as decimals.
        /// </summary>
        Task<Dictionary<Guid, decimal>> Inventory_GetCurrentStockForProductsAsync(List<Guid>? productIds, InventoryFilter? filter = null);
        /// <summary>
        /// The history and level methods require an InventoryFilter, with no default.
        /// </summary>
        Task<List<StockMovement>> Inventory_GetStockHistoryAsync(InventoryFilter filter);
        Task<List<StockLevel>> Inventory_GetStockLevelsAsync(InventoryFilter filter);
        Task<List<RawStockLevel>> Inventory_GetRawStockLevelsAsync(InventoryFilter filter);
        Task<StockBalance> Inventory_GetStockBalanceAsync(Guid productId);
    }
}
