/*
 * Client-side egg defect lookup that passes GetAllAsync and its includes and includeDeleted
 * options straight to the API hub, with no writes or events.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiEggDefectService(IApiClient apiClient) : IEggDefectService
{
    private readonly IApiClient _apiClient = apiClient;

    public async Task<List<EggDefect>> GetAllAsync(string[]? includes = null, bool includeDeleted = false, CancellationToken cancellationToken = default)
    {
        return await _apiClient.Hub.EggDefect_GetAllAsync(includes, includeDeleted);
    }
}
