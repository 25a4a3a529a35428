/*
 * Declares the asynchronous contract for UOM records: writes, lookup by id, listing, navigation to
 * the first, last, next or previous record under order criteria, a searched page, and the records
 * changed since a time.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IUOMService
    {
        Task<UOM> AddAsync(UOM uom);
        /// <summary>
        /// DeleteById takes the whole UOM rather than an id, and reports the outcome as a bool.
        /// </summary>
        Task<bool> DeleteById(UOM uom);
        Task<UOM> FindByIdAsync(Guid id, params string[]? includes);
        Task<List<UOM>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
        Task<UOM> GetFirstAsync(List<OrderCriterion<UOM>> orderCriteria, params string[]? includes);
        Task<UOM> GetLastAsync(List<OrderCriterion<UOM>> orderCriteria, params string[]? includes);
        Task<UOM> GetNextAsync(Guid currentId, List<OrderCriterion<UOM>> orderCriteria, params string[]? includes);
        Task<PaginatedResult<UOM>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, params string[]? includes);
        Task<UOM> GetPreviousAsync(Guid currentId, List<OrderCriterion<UOM>> orderCriteria, params string[]? includes);
        Task<UOM> GetTestingDatabaseEntity();
        Task<List<UOM>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
        Task<UOM> Save(UOM uom);
        Task<UOM> UpdateAsync(UOM uom);
    }
}
