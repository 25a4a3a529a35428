/*
 * Looks up packaging material stock for a pack-spec product, quantity and location by passing all
 * three to the API hub and returning its list, which may be null.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Data.Models;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPackagingMaterialService(IApiClient _apiClient) : IPackagingMaterialService
{
    public async Task<List<PackagingMaterialStockModel>?> GetPackagingMaterialStockAsync(PackSpecProduct packSpecProduct, decimal quantity, Guid locationId) => await _apiClient.Hub.PackagingMaterial_GetPackagingMaterialStockAsync(packSpecProduct, quantity, locationId);
}
