/*
 * Contract for product packaging types: save and delete, a nullable lookup by identifier, full,
 * paged and changed-since lists, and ordered navigation with nullable results.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IProductPackagingTypeService
    {
        Task<bool> DeleteAsync(ProductPackagingType productPackagingType);
        Task<ProductPackagingType?> FindByIdAsync(Guid id, params string[]? includes);
        Task<List<ProductPackagingType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
        Task<ProductPackagingType?> GetFirstAsync(List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes = null);
        Task<ProductPackagingType?> GetLastAsync(List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes = null);
        Task<ProductPackagingType?> GetNextAsync(Guid currentId, List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes = null);
        /// <summary>
        /// search is non-nullable and has no default, while includes stays optional.
        /// </summary>
        Task<PaginatedResult<ProductPackagingType>> GetPaginatedAsync(int pageNumber, int pageSize, string search, string[]? includes = null);
        Task<ProductPackagingType?> GetPreviousAsync(Guid currentId, List<OrderCriterion<ProductPackagingType>> orderCriteria, string[]? includes = null);
        /// <summary>
        /// includes has no default here, although GetAllAsync gives it one. Callers must therefore
        /// pass it, even if only as null.
        /// </summary>
        Task<List<ProductPackagingType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes, bool includeDeleted = false);
        Task<ProductPackagingType> SaveAsync(ProductPackagingType productPackagingType);
    }
}
