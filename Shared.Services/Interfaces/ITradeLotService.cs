/*
 * Declares lookups of TradeLot records by code or id, listing, saving, and a sync of a list of Lot
 * records that may give null.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface ITradeLotService
    {
        Task<TradeLot?> FindByCodeAsync(string code, params string[]? includes);
        Task<TradeLot?> FindByIdAsync(Guid id, params string[]? includes);
        Task<List<TradeLot>> GetAllAsync(string[]? includes, bool includeDeleted = false);
        Task<TradeLot?> SaveAsync(TradeLot tradeLot);
        Task<List<Lot>?> SyncLotsWithAuroraAsync(List<Lot> lots);
    }
}
