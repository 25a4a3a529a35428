/*
 * Reads pack-spec products on the client by relaying each query to the API client's hub and
 * awaiting its list, with no filtering or caching added here.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiPackSpecProductService : IPackSpecProductService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiPackSpecProductService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<List<PackSpecProduct>> GetAllAsync(string[]? includes = null,bool includeDeleted = false)
        => await _apiClient.Hub.PackSpecProduct_GetAllAsync(includes, includeDeleted);

    /// <summary>
    /// Narrows the hub query to one product's entries; unlike GetAllAsync it offers no
    /// deleted-records switch.
    /// </summary>
    public async Task<List<PackSpecProduct>> GetByProductIdAsync(Guid productId, string[]? includes = null)
        => await _apiClient.Hub.PackSpecProduct_GetByProductIdAsync(productId, includes);
}
