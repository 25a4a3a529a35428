/*
 * Fetches all production run supply statuses from the API client hub; the includes array and the
 * deleted-record flag go through unchanged, and nothing is cached or raised as an event.
 */
using Shared.Data.Entities;
using Shared.Client.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiProductionRunSupplyStatusService : IProductionRunSupplyStatusService
{
    private readonly IApiClient _apiClient;

    public ApiProductionRunSupplyStatusService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<ProductionRunSupplyStatus>> GetAllAsync(string[] includes, bool includeDeleted)
        => await _apiClient.Hub.ProductionRunSupplyStatus_GetAllAsync(includes, includeDeleted);
}
