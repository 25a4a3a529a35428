/*
 * Implements the terminal service on the client by forwarding each query and write to the API
 * client's hub. Reads return the hub's results unchanged. Writes call the hub first, then add,
 * update and a successful delete raise a matching entity event on the event store, so listeners
 * hear of a change only after the hub call returns. SaveAsync chooses between add and update by
 * whether the terminal already has an Id.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Interfaces;
using Shared.Client.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services;

public class ApiTerminalService(IApiClient apiClient, Shared.Events.Interfaces.IEntityEventStore entityEventStore) : ITerminalService
{
    private readonly IApiClient _apiClient = apiClient;
    private readonly Shared.Events.Interfaces.IEntityEventStore _entityEventStore = entityEventStore;

    /// <summary>
    /// Previous, next, first and last lookups pass the optional ordering through, and a null result
    /// from the hub is returned as is.
    /// </summary>
    public async Task<Terminal?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria, string[] includes) => await _apiClient.Hub.Terminal_GetPreviousAsync(currentId, orderCriteria, includes);
    /// <summary>
    /// Page number, page size and search text reach the hub without any checks here.
    /// </summary>
    public async Task<PaginatedResult<Terminal>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes) => await _apiClient.Hub.Terminal_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    public async Task<Terminal?> GetFirstAsync(List<OrderCriterion<Terminal>>? orderCriteria, string[] includes) => await _apiClient.Hub.Terminal_GetFirstAsync(orderCriteria, includes);
    public async Task<Terminal?> GetLastAsync(List<OrderCriterion<Terminal>>? orderCriteria, string[] includes) => await _apiClient.Hub.Terminal_GetLastAsync(orderCriteria, includes);
    public async Task<Terminal?> GetNextAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria, string[] includes) => await _apiClient.Hub.Terminal_GetNextAsync(currentId, orderCriteria, includes);
    public async Task<List<Terminal>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted = false) => await _apiClient.Hub.Terminal_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    public async Task<Terminal> AddAsync(Terminal terminal)
    {
        var added = await _apiClient.Hub.Terminal_AddAsync(terminal);
        // The event carries the instance the hub returned, not the argument. If the hub call
        // throws, no event is raised.
        await _entityEventStore.Raise(new EntityCreatedEvent<Terminal>(added));
        return added;
    }
    public async Task<Terminal> UpdateAsync(Terminal terminal)
    {
        var updated = await _apiClient.Hub.Terminal_UpdateAsync(terminal);
        // As with add, listeners receive the hub's returned terminal, and a failing hub call
        // raises nothing.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Terminal>(updated));
        return updated;
    }

    /// <summary>
    /// A null Id goes to AddAsync and any other value to UpdateAsync, so a terminal built without
    /// an Id is added and raises a created event.
    /// </summary>
    public async Task<Terminal> SaveAsync(Terminal terminal) => terminal.Id == null ? await AddAsync(terminal) : await UpdateAsync(terminal);
    public async Task<bool> DeleteAsync(Terminal terminal)
    {
        var deleted = await _apiClient.Hub.Terminal_DeleteAsync(terminal);
        // Raised with the caller's instance, and only when the hub reports the deletion.
        if (deleted)
            await _entityEventStore.Raise(new EntityDeletedEvent<Terminal>(terminal));
        return deleted;
    }
    public async Task<Terminal?> FindByCodeAsync(string code, string[] includes) => await _apiClient.Hub.Terminal_FindByCodeAsync(code, includes);
    public async Task<Terminal?> FindByIdAsync(Guid id, string[] includes) => await _apiClient.Hub.Terminal_FindByIdAsync(id, includes);
    public async Task<List<Terminal>> GetAllAsync(string[] includes, bool includeDeleted = false) => await _apiClient.Hub.Terminal_GetAllAsync(includes, includeDeleted);

    public async Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[] includes) => await _apiClient.Hub.Terminal_GetByTerminalTypeCodeAsync(terminalTypeCode, includes);
}
