using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// A client api service for interacting with the data access component.
/// </summary>
public class ApiEggProductionSystemService(
    IApiClient apiClient) : IEggProductionSystemService
{
    /// <summary>
    /// The wrapping api client.
    /// </summary>
    private readonly IApiClient _apiClient = apiClient;

    /// <inheritdoc />
    public async Task<List<EggProductionSystem>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        // Every call is a hub round trip; nothing is cached on the client.
        return await _apiClient.Hub.EggProductionSystem_GetAllAsync(includes, includeDeleted);
    }

    /// <inheritdoc />
    public async Task<List<EggProductionSystem>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        // The date is sent as given, with no time-zone conversion, so callers choose its kind.
        return await _apiClient.Hub.EggProductionSystem_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
