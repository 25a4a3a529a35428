/*
 * Returns packaging material stock models for a pack spec product, a decimal quantity and a
 * location. The returned list is nullable.
 */
using Shared.Data.Entities;
using Shared.Data.Models;

namespace Shared.Interfaces
{
    public interface IPackagingMaterialService
    {
        Task<List<PackagingMaterialStockModel>?> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId);
    }
}
