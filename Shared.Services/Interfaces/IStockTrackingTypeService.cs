/*
 * Declares read-only access to StockTrackingType records: one by id, or all of them, optionally
 * with deleted ones.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IStockTrackingTypeService
    {
        Task<StockTrackingType?> FindByIdAsync(Guid id, params string[] includes);
        Task<List<StockTrackingType>> GetAllAsync(string[] includes, bool includeDeleted = false);
    }
}
