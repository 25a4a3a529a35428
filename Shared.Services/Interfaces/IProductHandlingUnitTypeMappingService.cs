/*
 * Contract for mappings between products and handling unit types: add, update and delete, lookup
 * by identifier, and filtered, paged and changed-since lists.
 */
using Shared.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface IProductHandlingUnitTypeMappingService
    {
        Task<ProductHandlingUnitTypeMapping> AddAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping);
        Task<bool> DeleteAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping);
        Task<ProductHandlingUnitTypeMapping> FindByIdAsync(Guid id, string[]? includes = null);
        /// <summary>
        /// The filter is required, yet the returned list is nullable, so callers must handle a null
        /// result.
        /// </summary>
        Task<List<ProductHandlingUnitTypeMapping>?> GetAllAsync(ProductHandlingUnitTypeMappingFilter filter, string[]? includes = null, bool includeDeleted = false);
        /// <summary>
        /// Paging requires both the search and the include arguments. Both are nullable, and
        /// neither has a default.
        /// </summary>
        Task<PaginatedResult<ProductHandlingUnitTypeMapping>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includeProperties);
        Task<List<ProductHandlingUnitTypeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
        Task<ProductHandlingUnitTypeMapping> UpdateAsync(ProductHandlingUnitTypeMapping productHandlingUnitTypeMapping);
    }
}
