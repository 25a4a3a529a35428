/*
 * Fetches all production run statuses through the API client hub, passing the includes and the
 * deleted-record flag through unchanged, with no caching and no raised events.
 */
using Shared.Data.Entities;
using Shared.Client.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductionRunStatusService : IProductionRunStatusService
{
    private readonly IApiClient _apiClient;

    public ApiProductionRunStatusService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<ProductionRunStatus>> GetAllAsync(string[] includes, bool includeDeleted)
        => await _apiClient.Hub.ProductionRunStatus_GetAllAsync(includes, includeDeleted);
}
