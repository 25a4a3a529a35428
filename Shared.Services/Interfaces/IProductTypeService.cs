/*
 * Lists product types with optional includes and deleted rows, through a method with a
 * ProductType_ prefix.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IProductTypeService
    {
        Task<List<ProductType>> ProductType_GetAllAsync(string[]? includes = null, bool includeDeleted = false);
    }
}
