/*
 * Fetches all production states through the API client hub, forwarding the includes and the
 * deleted-record flag unchanged; it keeps no cache and raises no events.
 */
using Shared.Data.Entities;
using Shared.Client.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductionStateService : IProductionStateService
{
    private readonly IApiClient _apiClient;

    public ApiProductionStateService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<ProductionState>> GetAllAsync(string[] includes, bool includeDeleted)
        => await _apiClient.Hub.ProductionState_GetAllAsync(includes, includeDeleted);
}
