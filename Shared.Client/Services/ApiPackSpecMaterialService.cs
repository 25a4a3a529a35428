/*
 * Fetches pack-spec materials for the client by forwarding the request to the API client's hub,
 * which returns the list as is.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPackSpecMaterialService : IPackSpecMaterialService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiPackSpecMaterialService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// Both arguments go to the hub unchanged, so null includes stays null.
    /// </summary>
    public async Task<List<PackSpecMaterial>> GetAllAsync(string[]? includes = null,bool includeDeleted = false)
        => await _apiClient.Hub.PackSpecMaterial_GetAllAsync(includes, includeDeleted);
}
