/*
 * Contract for lots: lookup by identifier, filtered, by-identifier and paged lists, and single
 * saves. It also offers a sync feed built from a last-updated time, a changed-since list and
 * SyncManyAsync.
 */
using Shared.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface ILotService
    {
        Task<Lot> FindByIdAsync(Guid id, string[]? includes = null);
        /// <summary>
        /// The list methods return List&lt;Lot&gt;?, so the types allow a null list as well as an
        /// empty one.
        /// </summary>
        Task<List<Lot>?> GetAllAsync(LotFilter? filter = null, string[]? includes = null);
        Task<List<Lot>?> GetByIdsAsync(IEnumerable<Guid> ids, string[]? includes = null);
        Task<DateTime?> GetLastUpdatedAtAsync(LotFilter? filter = null, bool includeDeleted = false);
        Task<PaginatedResult<Lot>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes = null);
        Task<List<Lot>?> GetUpdatedSinceAsync(DateTime dateTime, LotFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
        Task<Lot> SaveAsync(Lot lot);
        Task<List<Lot>> SyncManyAsync(List<Lot> lots);
    }
}
