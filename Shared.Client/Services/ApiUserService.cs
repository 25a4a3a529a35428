/*
 * Client-side user service that forwards every call to the API client's hub and returns the hub's
 * result unchanged. The add, update and delete paths also raise an entity event on the shared
 * event store, but only after the hub call has finished. A hub call that throws therefore raises
 * no event. Lookups, listings and navigation are plain pass-throughs that raise nothing.
 * AddOrUpdateAsync chooses between the add and update paths from the user's Id.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiUserService : IUserService
{
    public ApiUserService(
        IApiClient apiClient,
        IEntityEventStore entityEventStore)
    {
        // Both dependencies are stored as given; the constructor does not check them.
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    private readonly IApiClient _apiClient;
    private readonly Shared.Events.Interfaces.IEntityEventStore _entityEventStore;

    public async Task<Data.Entities.User> AddOrUpdateAsync(Data.Entities.User user)
    {
        // A null Id takes the add path; any non-null Id takes the update path, even one the server
        // has never stored.
        if (user.Id == null)
        {
            return await AddAsync(user);
        }
        else
        {
            return await UpdateAsync(user);
        }
    }

    public async Task<Data.Entities.User> UpdateAsync(Data.Entities.User user)
    {
        var result = await _apiClient.Hub.User_UpdateAsync(user);
        // The updated event carries the user object passed in, not the copy the hub returned.
        // AddAsync does the opposite.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Data.Entities.User>(user));
        return result;
    }

    public async Task<Data.Entities.User> AddAsync(Data.Entities.User user)
    {
        var result = await _apiClient.Hub.User_AddAsync(user);
        // Raised after a successful add, with the hub's result, which carries the new Id.
        await _entityEventStore.Raise(new EntityCreatedEvent<Data.Entities.User>(result));
        return result;
    }

    public async Task<bool> DeleteAsync(Data.Entities.User user)
    {
        var result = await _apiClient.Hub.User_DeleteAsync(user);
        // The deleted event is raised only when the hub reports true; a false result is returned
        // with no event.
        if (result)
            await _entityEventStore.Raise(new EntityDeletedEvent<Data.Entities.User>(user));
        return result;
    }

    public async Task<Data.Entities.User?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        // Includes are forwarded to the hub unchanged, null included, and reads raise no event.
        return await _apiClient.Hub.User_FindByIdAsync(id, includes);
    }

    public async Task<List<Data.Entities.User>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.User_GetAllAsync(includes, includeDeleted);
    }

    public async Task<PaginatedResult<Data.Entities.User>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        // Paging values and search are not range-checked here, so a zero or negative page number
        // or size reaches the hub as is.
        return await _apiClient.Hub.User_GetPaginatedAsync(pageNumber, pageSize, search, includes);
    }

    public async Task<List<Data.Entities.User>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.User_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
    }

    public async Task<bool> PinCodeExistsAsync(string pinCode, Guid? userId = null)
    {
        return await _apiClient.Hub.User_PinCodeExistsAsync(pinCode, userId);
    }

    public async Task<Data.Entities.User?> FindByPinCodeAsync(string pinCode, string[]? includes = null)
    {
        return await _apiClient.Hub.User_FindByPinCodeAsync(pinCode, includes);
    }

    public async Task<Data.Entities.User?> FindByUsernameAsync(string username, string[]? includes = null)
    {
        return await _apiClient.Hub.User_FindByUsernameAsync(username, includes);
    }

    public async Task<Data.Entities.User?> GetFirstAsync(List<OrderCriterion<Data.Entities.User>>? orderCriteria = null, string[]? includes = null)
    {
        return await _apiClient.Hub.User_GetFirstAsync(orderCriteria, includes);
    }

    public async Task<Data.Entities.User?> GetLastAsync(List<OrderCriterion<Data.Entities.User>>? orderCriteria = null, string[]? includes = null)
    {
        return await _apiClient.Hub.User_GetLastAsync(orderCriteria, includes);
    }

    public async Task<Data.Entities.User?> GetNextAsync(Guid currentId, List<OrderCriterion<Data.Entities.User>>? orderCriteria = null, string[]? includes = null)
    {
        // For next and previous, currentId and orderCriteria go to the hub as is, null included;
        // this class does no ordering of its own.
        return await _apiClient.Hub.User_GetNextAsync(currentId, orderCriteria, includes);
    }

    public async Task<Data.Entities.User?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Data.Entities.User>>? orderCriteria = null, string[]? includes = null)
    {
        return await _apiClient.Hub.User_GetPreviousAsync(currentId, orderCriteria, includes);
    }
}
