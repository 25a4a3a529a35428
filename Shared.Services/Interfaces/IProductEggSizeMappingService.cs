/*
 * Contract for mappings between products and egg sizes: add, update and delete, lookup by
 * identifier, and filtered, per-product and changed-since lists.
 */
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface IProductEggSizeMappingService
    {
        Task<ProductEggSizeMapping> AddAsync(ProductEggSizeMapping ProductEggSizeMapping);
        Task<bool> DeleteAsync(ProductEggSizeMapping ProductEggSizeMapping);
        Task<ProductEggSizeMapping> FindByIdAsync(Guid id, string[] includes);
        /// <summary>
        /// Every argument is required, including the filter and includeDeleted, with no defaults.
        /// </summary>
        Task<List<ProductEggSizeMapping>> GetAllAsync(ProductEggSizeMappingFilter filter, string[] includes, bool includeDeleted);
        Task<List<ProductEggSizeMapping>> GetByProductIdAsync(Guid productId, string[] includes);
        Task<List<ProductEggSizeMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted);
        Task<ProductEggSizeMapping> UpdateAsync(ProductEggSizeMapping ProductEggSizeMapping);
    }
}
