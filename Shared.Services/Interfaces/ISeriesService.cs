/*
 * Declares the asynchronous contract for Series records: writes that return the stored entity,
 * lookups by id or code, navigation to the first, last, next or previous record under caller-given
 * order criteria, a searched page, and the records changed since a time.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface ISeriesService
    {
        Task<Series> AddAsync(Series series);
        Task<Series> UpdateAsync(Series series);
        Task<bool> DeleteAsync(Series series);
        Task<Series> AddOrUpdateAsync(Series series);
        /// <summary>
        /// Lookups give null when nothing matches, and the params include names may be left out
        /// entirely.
        /// </summary>
        Task<Series?> FindByIdAsync(Guid id, params string[] includes);
        Task<Series?> FindByCodeAsync(string code, params string[] includes);
        Task<Series?> GetFirstAsync(List<OrderCriterion<Series>> orderCriteria, params string[] includes);
        Task<List<Series>> GetAllAsync(string[] includes, bool includeDeleted = false);
        Task<Series?> GetLastAsync(List<OrderCriterion<Series>> orderCriteria, params string[] includes);
        Task<Series?> GetNextAsync(Guid currentId, List<OrderCriterion<Series>> orderCriteria, params string[] includes);
        Task<PaginatedResult<Series>> GetPaginatedAsync(int pageNumber, int pageSize, string search, params string[] includes);
        Task<Series?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Series>> orderCriteria, params string[] includes);
        Task<List<Series>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted = false);
    }
}
