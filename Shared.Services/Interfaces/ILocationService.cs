/*
 * Contract for locations: add, update, save and delete, lookup by identifier, filtered and paged
 * lists, a changed-since list, and ordered navigation that requires order criteria. FindByIdAsync
 * and the navigation methods return a non-nullable Location.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface ILocationService
    {
        Task<Location> AddAsync(Location location);
        Task<bool> DeleteAsync(Location location);
        Task<Location> FindByIdAsync(Guid id, params string[] includes);
        /// <summary>
        /// The LocationFilter, includes and includeDeleted options are all optional here.
        /// </summary>
        Task<List<Location>> GetAllAsync(LocationFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
        Task<Location> GetFirstAsync(List<OrderCriterion<Location>> orderCriteria, string[]? includes = null);
        Task<Location> GetLastAsync(List<OrderCriterion<Location>> orderCriteria, string[]? includes = null);
        Task<Location> GetNextAsync(Guid currentId, List<OrderCriterion<Location>> orderCriteria, string[]? includes = null);
        /// <summary>
        /// Unlike GetAllAsync, paging takes a non-nullable search string and a LocationFilter,
        /// neither with a default, so both must always be supplied.
        /// </summary>
        Task<PaginatedResult<Location>> GetPaginatedAsync(int pageNumber, int pageSize, string search, LocationFilter filter, string[]? includes = null);
        Task<Location> GetPreviousAsync(Guid currentId, List<OrderCriterion<Location>> orderCriteria, string[]? includes = null);
        Task<List<Location>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
        Task<Location> SaveAsync(Location location);
        Task<Location> UpdateAsync(Location location);
    }
}
