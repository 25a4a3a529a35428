/*
 * Offers read-only lookups of egg grader types, passing each query unchanged to the remote hub
 * through the API client and returning the hub's result. None of its methods raise entity events.
 * There are no add, update or delete calls, so data only flows from the hub to the caller.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services;

public class ApiEggGraderTypeService : IEggGraderTypeService
{
    private readonly IApiClient _apiClient;
    private IEntityEventStore _entityEventStore;

    public ApiEggGraderTypeService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<EggGraderType> FindByIdAsync(Guid id, params string[]? includes)
    {
        return await _apiClient.Hub.EggGraderType_FindByIdAsync(id, includes);
    }

    public async Task<List<EggGraderType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderType_GetAllAsync(includes, includeDeleted);
    }

    /// <summary>
    /// The cutoff and the includes and includeDeleted flags are forwarded unchanged, so the hub
    /// alone decides which records count as updated.
    /// </summary>
    public async Task<List<EggGraderType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGraderType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }
}
