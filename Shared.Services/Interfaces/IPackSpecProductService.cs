/*
 * Read-only contract for pack spec products: either the full list, or those linked to one product
 * identifier.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IPackSpecProductService
    {
        Task<List<PackSpecProduct>> GetAllAsync(string[]? includes = null, bool includeDeleted = false);
        Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null);
    }
}
