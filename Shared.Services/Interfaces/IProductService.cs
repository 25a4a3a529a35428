/*
 * Contract for products. It covers add, update, save, batch save and delete. It offers lookups by
 * barcode, identifier, packaging GTIN, reference, or by supplier together with a GTIN or
 * reference. It also provides filtered, per-type, paged and changed-since lists, and ordered
 * navigation.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface IProductService
    {
        Task<Product> AddAsync(Product product);
        Task<bool> DeleteAsync(Product product);
        /// <summary>
        /// The ? sits on the Task, not on Product, so the annotation allows a null task rather than
        /// a null product. Awaiting it yields a non-nullable Product type.
        /// </summary>
        Task<Product>? FindByBarcodeAsync(string barcode, string[]? includes = null);
        Task<Product>? FindByIdAsync(Guid id, string[]? includes = null);
        Task<Product>? FindByPackagingGTINAsync(string gtin, string[]? includes = null);
        Task<Product>? FindByReferenceAsync(string reference, string[]? includes = null);
        /// <summary>
        /// The supplier-scoped lookups take the supplier identifier alongside the GTIN or
        /// reference. Their Task carries no nullable annotation.
        /// </summary>
        Task<Product> FindBySupplierGTINAsync(Guid supplierId, string gtin, string[]? includes = null);
        Task<Product> FindBySupplierReferenceAsync(Guid supplierId, string reference, string[]? includes = null);
        Task<List<Product>> GetAllAsync(ProductFilter? filter = null, string[]? includes = null);
        Task<Product> GetFirstAsync(List<OrderCriterion<Product>> orderCriteria = null, string[]? includes = null);
        Task<Product>? GetLastAsync(List<OrderCriterion<Product>> orderCriteria = null, string[]? includes = null);
        Task<Product>? GetNextAsync(Guid currentId, List<OrderCriterion<Product>> orderCriteria = null, string[]? includes = null);
        /// <summary>
        /// Lists products of one product type, identified by its identifier.
        /// </summary>
        Task<List<Product>> GetOfTypeAsync(Guid productTypeId, string[]? includes = null);
        /// <summary>
        /// Paging takes a required search string plus an optional ProductFilter, and names its
        /// include parameter includeProperties.
        /// </summary>
        Task<PaginatedResult<Product>> GetPaginatedAsync(int pageNumber, int pageSize, string search, ProductFilter? filter = null, string[]? includeProperties = null);
        Task<Product>? GetPreviousAsync(Guid currentId, List<OrderCriterion<Product>> orderCriteria = null, string[]? includes = null);
        Task<List<Product>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false);
        Task<Product> SaveAsync(Product product);
        /// <summary>
        /// Returns added and updated counts as a named tuple.
        /// </summary>
        Task<(int Added, int Updated)> SaveManyAsync(List<Product> products);
        Task<Product> UpdateAsync(Product product);
    }
}
