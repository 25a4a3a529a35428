/*
 * Contract for pack specs: add, update, save and delete, lookup by code or identifier, full, paged
 * and changed-since lists, and ordered navigation. The include arrays here are non-nullable.
 * Navigation and paging require their order criteria and search arguments.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IPackSpecService
    {
        Task<PackSpec> AddAsync(PackSpec packSpec);
        Task<bool> DeleteAsync(PackSpec packSpec);
        Task<PackSpec> FindByCodeAsync(string code, params string[] includes);
        Task<PackSpec> FindByIdAsync(Guid id, params string[] includes);
        /// <summary>
        /// The includes argument is a required, non-nullable array, and only includeDeleted has a
        /// default.
        /// </summary>
        Task<List<PackSpec>> GetAllAsync(string[] includes, bool includeDeleted = false);
        Task<PackSpec> GetFirstAsync(List<OrderCriterion<PackSpec>> orderCriteria, params string[] includes);
        Task<PackSpec> GetLastAsync(List<OrderCriterion<PackSpec>> orderCriteria, params string[] includes);
        Task<PackSpec> GetNextAsync(Guid currentId, List<OrderCriterion<PackSpec>> orderCriteria, params string[] includes);
        /// <summary>
        /// search has no default and is non-nullable, so a value must always be passed.
        /// </summary>
        Task<PaginatedResult<PackSpec>> GetPaginatedAsync(int pageNumber, int pageSize, string search, params string[] includes);
        Task<PackSpec> GetPreviousAsync(Guid currentId, List<OrderCriterion<PackSpec>> orderCriteria, params string[] includes);
        Task<List<PackSpec>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted = false);
        Task<PackSpec> SaveAsync(PackSpec packSpec);
        Task<PackSpec> UpdateAsync(PackSpec packSpec);
    }
}
