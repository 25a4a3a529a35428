using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;

using Shared.Interfaces;

namespace Shared.Client.Services
{
    /// <summary>
    /// Passes each call to the hub. Only add, update and a successful delete raise entity events,
    /// and reads raise none.
    /// </summary>
    public class ApiUOMService : IUOMService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        public ApiUOMService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }
        public async Task<UOM> AddAsync(UOM uom)
        {
            var created = await _apiClient.Hub.UOM_AddAsync(uom);
            // The event carries the entity the hub returned rather than the argument, and is
            // raised only after the call completes; if the call throws, no event is raised.
            await _entityEventStore.Raise(new EntityCreatedEvent<UOM>(created));
            return created;
        }
        public async Task<bool> DeleteById(UOM uom)
        {
            var removed = await _apiClient.Hub.UOM_DeleteAsync(uom);
            // A delete that reports false raises nothing; the event carries the entity as passed
            // in, not one returned by the hub.
            if (removed)
                await _entityEventStore.Raise(new EntityDeletedEvent<UOM>(uom));
            return removed;
        }
        public async Task<UOM> FindByIdAsync(Guid id, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_FindByIdAsync(id, includes);
        }
        public async Task<List<UOM>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.UOM_GetAllAsync(includes, includeDeleted);
        }
        public async Task<UOM> GetFirstAsync(List<OrderCriterion<UOM>> orderCriteria, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_GetFirstAsync(orderCriteria, includes);
        }
        public async Task<UOM> GetLastAsync(List<OrderCriterion<UOM>> orderCriteria, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_GetLastAsync(orderCriteria, includes);
        }
        public async Task<UOM> GetNextAsync(Guid currentId, List<OrderCriterion<UOM>> orderCriteria, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_GetNextAsync(currentId, orderCriteria, includes);
        }
        public async Task<PaginatedResult<UOM>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_GetPaginatedAsync(pageNumber, pageSize, search, includes);
        }
        public async Task<UOM> GetPreviousAsync(Guid currentId, List<OrderCriterion<UOM>> orderCriteria, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_GetPreviousAsync(currentId, orderCriteria, includes);
        }
        public async Task<UOM> GetTestingDatabaseEntity()
        {
            // Loads every non-deleted UOM and filters on the client; First throws
            // InvalidOperationException when no entity has that id.
            return (await GetAllAsync(null, false)).First(e => e.Id == Guid.Parse("cd2b0c39-8cd8-4433-acfc-50ba427faba8"));
        }
        public async Task<List<UOM>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.UOM_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }

        public async Task<UOM> Save(UOM uom)
        {
            // A null Id marks an unsaved entity; any Id that is set is sent as an update.
            if (uom.Id == null)
            {
                return await AddAsync(uom);
            }
            else
            {
                return await UpdateAsync(uom);
            }
        }
        public async Task<UOM> UpdateAsync(UOM uom)
        {
            var updated = await _apiClient.Hub.UOM_UpdateAsync(uom);
            await _entityEventStore.Raise(new EntityUpdatedEvent<UOM>(updated));
            return updated;
        }
    }
}
