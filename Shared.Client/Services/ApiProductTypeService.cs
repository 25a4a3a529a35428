/*
 * Gets every product type by passing the optional include names and the deleted-items flag
 * straight to the API client's hub and returning its list unchanged.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services;

public class ApiProductTypeService : IProductTypeService
{
    private readonly IApiClient _apiClient;

    public ApiProductTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }
    public async Task<List<ProductType>> ProductType_GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.ProductType_GetAllAsync(includes, includeDeleted);
}
