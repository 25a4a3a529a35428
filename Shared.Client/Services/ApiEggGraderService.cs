/*
 * Gives client code access to egg graders by passing each query and write straight to the remote
 * hub held by the API client and returning its result. Reads only fetch data. Each add, update or
 * delete also raises a matching entity event in the shared event store, but only after the hub
 * call has returned, so a call that throws raises no event. SaveAsync routes to AddAsync or
 * UpdateAsync, so saves follow the same call-then-event order.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services;

public class ApiEggGraderService : IEggGraderService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiEggGraderService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    public async Task<EggGrader> FindByIdAsync(Guid id, params string[]? includes)
    {
        return await _apiClient.Hub.EggGrader_FindByIdAsync(id, includes);
    }

    public async Task<EggGrader> FindByCodeAsync(string? code, params string[]? includes)
    {
        return await _apiClient.Hub.EggGrader_FindByCodeAsync(code, includes);
    }

    public async Task<List<EggGrader>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrader_GetAllAsync(includes, includeDeleted);
    }

    public async Task<PaginatedResult<EggGrader>> GetPaginatedAsync(
        int pageNumber, int pageSize, string? search, string[]? includes = null)
    {
        return await _apiClient.Hub.EggGrader_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<List<EggGrader>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.EggGrader_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    /// <summary>
    /// An entity with a null Id is treated as new and added; any assigned Id means it already
    /// exists and is updated.
    /// </summary>
    public async Task<EggGrader> SaveAsync(EggGrader eggGrader)
    {
        return eggGrader.Id == null
            ? await AddAsync(eggGrader)
            : await UpdateAsync(eggGrader);
    }

    public async Task<EggGrader> AddAsync(EggGrader eggGrader)
    {
        // The event built next carries the eggGrader argument, not the entity the hub returns.
        var entity = await _apiClient.Hub.EggGrader_AddAsync(eggGrader);
        await _entityEventStore.Raise(new EntityCreatedEvent<EggGrader>(eggGrader));
        return entity;
    }

    public async Task<EggGrader> UpdateAsync(EggGrader eggGrader)
    {
        var entity = await _apiClient.Hub.EggGrader_UpdateAsync(eggGrader);
        // Raised after the hub update completes, with the caller's object as the event payload.
        await _entityEventStore.Raise(new EntityUpdatedEvent<EggGrader>(eggGrader));

        return entity;
    }

    public async Task<bool> DeleteAsync(EggGrader eggGrader)
    {
        var success = await _apiClient.Hub.EggGrader_DeleteAsync(eggGrader);
        // The deleted event is raised whatever flag the hub returns, so listeners also hear about
        // deletes that report false.
        await _entityEventStore.Raise(new EntityDeletedEvent<EggGrader>(eggGrader));

        return success;
    }
}
