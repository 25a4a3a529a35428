/*
 * Fetches all product packaging records through the API client hub, passing the includes and the
 * deleted-record flag straight through, with no caching and no raised events.
 */
using Shared.Data.Entities;
using Shared.Client.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductPackagingService : IProductPackagingService
{
    private readonly IApiClient _apiClient;

    public ApiProductPackagingService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<ProductPackaging>> GetAllAsync(string[] includes, bool includeDeleted)
        => await _apiClient.Hub.ProductPackaging_GetAllAsync(includes, includeDeleted);
}
