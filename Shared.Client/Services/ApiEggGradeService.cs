/*
 * Forwards each egg grade request to the server hub through the shared API client, with no cache
 * and no change events.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services;

/// <summary>
/// Read-only list of egg grades fetched from the server hub.
/// </summary>
public class ApiEggGradeService : IEggGradeService
{
    private readonly IApiClient _apiClient;

    public ApiEggGradeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<EggGrade>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // Both arguments reach the hub unchanged, including a null includes.
        return await _apiClient.Hub.EggGrade_GetAllAsync(includes, includeDeleted);
    }
}
