/*
 * Declares the asynchronous contract for Supplier records: single and batch saves, lookups by code
 * or id, listing through an optional SupplierFilter, navigation to the first, last, next or
 * previous record under optional order criteria, a searched and filtered page, and the records
 * changed since a time.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface ISupplierService
    {
        Task<Supplier> AddAsync(Supplier supplier);
        Task<bool> DeleteAsync(Supplier supplier);
        Task<Supplier?> FindByCodeAsync(string code, params string[] includes);
        Task<Supplier?> FindByIdAsync(Guid id, params string[] includes);
        Task<List<Supplier>> GetAllAsync(SupplierFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
        Task<Supplier?> GetFirstAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
        Task<Supplier?> GetLastAsync(List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
        Task<Supplier?> GetNextAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
        /// <summary>
        /// GetPaginatedAsync has no defaults, so search, filter and includes must all be passed,
        /// though each may be null.
        /// </summary>
        Task<PaginatedResult<Supplier>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, SupplierFilter? supplierFilter, string[]? includes);
        Task<Supplier?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Supplier>>? orderCriteria = null, string[]? includes = null);
        Task<List<Supplier>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
        Task<Supplier> SaveAsync(Supplier supplier);
        /// <summary>
        /// The named tuple counts how many of the given suppliers were added and how many were
        /// updated.
        /// </summary>
        Task<(int Added, int Updated)> SaveManyAsync(List<Supplier> suppliers);
        Task<Supplier> UpdateAsync(Supplier supplier);
    }
}
