using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;

using Shared.Interfaces;

namespace Shared.Client.Services
{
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
            await _entityEventStore.Raise(new EntityCreatedEvent<UOM>(created));
            return created;
        }
        public async Task<bool> DeleteById(UOM uom)
        {
            var removed = await _apiClient.Hub.UOM_DeleteAsync(uom);
            if (removed)
                await _entityEventStore.Raise(new EntityDeletedEvent<UOM>(uom));
            return removed;
        }
        public async Task<Shared.Data.Entities.UOM> FindByIdAsync(System.Guid id, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_FindByIdAsync(id, includes);
        }
#pragma warning disable CS1998
        public async Task<System.Collections.Generic.List<Shared.Data.Entities.UOM>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.UOM_GetAllAsync(includes, includeDeleted);
        }
#pragma warning restore CS1998
#pragma warning disable CS1998
        public async Task<Data.Entities.UOM> GetFirstAsync(System.Collections.Generic.List<Shared.Data.Common.OrderCriterion<Data.Entities.UOM>> orderCriteria, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_GetFirstAsync(orderCriteria, includes);
        }
#pragma warning restore CS1998
#pragma warning disable CS1998
        public async Task<Data.Entities.UOM> GetLastAsync(System.Collections.Generic.List<Shared.Data.Common.OrderCriterion<Data.Entities.UOM>> orderCriteria, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_GetLastAsync(orderCriteria, includes);
        }
#pragma warning restore CS1998
#pragma warning disable CS1998
        public async Task<Data.Entities.UOM> GetNextAsync(System.Guid currentId, System.Collections.Generic.List<Shared.Data.Common.OrderCriterion<Data.Entities.UOM>> orderCriteria, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_GetNextAsync(currentId, orderCriteria, includes);
        }
#pragma warning restore CS1998
#pragma warning disable CS1998
        public async Task<Shared.Common.PaginatedResult<Shared.Data.Entities.UOM>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, params string[]? includes)
        {
            var res = await _apiClient.Hub.UOM_GetPaginatedAsync(pageNumber, pageSize, search, includes);
            return res;
        }
#pragma warning restore CS1998
#pragma warning disable CS1998
        public async Task<Data.Entities.UOM> GetPreviousAsync(System.Guid currentId, System.Collections.Generic.List<Shared.Data.Common.OrderCriterion<Data.Entities.UOM>> orderCriteria, params string[]? includes)
        {
            return await _apiClient.Hub.UOM_GetPreviousAsync(currentId, orderCriteria, includes);
        }
#pragma warning restore CS1998
#pragma warning disable CS1998
        public async Task<Shared.Data.Entities.UOM> GetTestingDatabaseEntity()
        {
            return (await GetAllAsync(null, false)).First(e => e.Id == System.Guid.Parse("cd2b0c39-8cd8-4433-acfc-50ba427faba8"));
        }
#pragma warning restore CS1998
#pragma warning disable CS1998
        public async Task<System.Collections.Generic.List<Shared.Data.Entities.UOM>> GetUpdatedSinceAsync(System.DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.UOM_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }
#pragma warning restore CS1998

        public async Task<UOM> Save(UOM uom)
        {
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
