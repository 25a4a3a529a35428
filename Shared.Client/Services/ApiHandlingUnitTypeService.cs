/*
 * Client-side handling unit type service that forwards each operation to the matching
 * HandlingUnitType_ call on the API client's hub and returns the hub's result. The add, update and
 * delete paths also raise an entity event through the event store after the hub call has returned,
 * so other parts of the client can react to the change. Read methods raise nothing. SaveAsync
 * chooses between add and update from the entity's Id. The class holds no state beyond its two
 * injected dependencies.
 */
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Entities;
using Shared.Data.Common;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services
{
    public class ApiHandlingUnitTypeService : IHandlingUnitTypeService
    {
        /// <summary>
        /// Every method reaches the server through this client's Hub property.
        /// </summary>
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Used only by the write paths (add, update, delete) to announce changes.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiHandlingUnitTypeService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        //......................................................................
        public async Task<HandlingUnitType> AddAsync(HandlingUnitType handlingUnitType)
        {
            var result = await _apiClient.Hub.HandlingUnitType_AddAsync(handlingUnitType);
            // The event is raised only after the hub call completes, so a failed call throws
            // before listeners hear of a change. It carries the returned result, so
            // server-assigned values such as the Id are in the event.
            await _entityEventStore.Raise(new EntityCreatedEvent<HandlingUnitType>(result));
            return result;
        }

        //......................................................................
        public async Task<HandlingUnitType> UpdateAsync(HandlingUnitType handlingUnitType)
        {
            var result = await _apiClient.Hub.HandlingUnitType_UpdateAsync(handlingUnitType);
            // Unlike AddAsync, the event carries the argument passed in rather than the hub's
            // returned value, while the method itself still returns the hub's result.
            await _entityEventStore.Raise(new EntityUpdatedEvent<HandlingUnitType>(handlingUnitType));
            return result;
        }
        public async Task<HandlingUnitType> SaveAsync(HandlingUnitType handlingUnitType)
        {
            // A null Id marks the entity as new. For example, a type built on the client with Id
            // unset goes to AddAsync, while one whose Id is set goes to UpdateAsync. Both branches
            // therefore raise their own event.
            return handlingUnitType.Id is null
                ? await AddAsync(handlingUnitType)
                : await UpdateAsync(handlingUnitType);
        }
        //......................................................................
        public async Task<bool> DeleteAsync(HandlingUnitType handlingUnitType)
        {
            var result = await _apiClient.Hub.HandlingUnitType_DeleteAsync(handlingUnitType);
            // A false result from the hub is returned without raising a deleted event, so
            // listeners hear only of deletions the hub reported as successful.
            if (result)
                await _entityEventStore.Raise(new EntityDeletedEvent<HandlingUnitType>(handlingUnitType));
            return result;
        }

        //......................................................................
        public async Task<HandlingUnitType> FindByIdAsync(Guid id, string[]? includes = null)
        {
            // A null includes array is passed to the hub as null, and no filtering happens on the
            // client.
            return await _apiClient.Hub.HandlingUnitType_FindByIdAsync(id, includes);
        }

        //......................................................................
        public async Task<List<HandlingUnitType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.HandlingUnitType_GetAllAsync(includes, includeDeleted);
        }
        //......................................................................
        public async Task<List<HandlingUnitType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = true)
        {
            // includeDeleted defaults to true here but to false in GetAllAsync. A since-query
            // therefore returns deleted items unless the caller opts out, which lets a caller
            // tracking changes see removals too.
            return await _apiClient.Hub.HandlingUnitType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }

        //......................................................................
        public async Task<PaginatedResult<HandlingUnitType>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includeProperties = null)
        {
            // pageNumber, pageSize and search reach the hub exactly as given, with no range check
            // on the client.
            return await _apiClient.Hub.HandlingUnitType_GetPaginatedAsync(pageNumber, pageSize, search, includeProperties);
        }

        //......................................................................
        public async Task<HandlingUnitType> GetFirstAsync(List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes = null)
        {
            return await _apiClient.Hub.HandlingUnitType_GetFirstAsync(orderCriteria, includes);
        }

        //......................................................................
        public async Task<HandlingUnitType> GetLastAsync(List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes = null)
        {
            return await _apiClient.Hub.HandlingUnitType_GetLastAsync(orderCriteria, includes);
        }

        //......................................................................
        public async Task<HandlingUnitType> GetNextAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes = null)
        {
            // Both currentId and the ordering criteria are sent to the hub unchanged. Any lookup
            // of the neighbouring item happens there, not in this class.
            return await _apiClient.Hub.HandlingUnitType_GetNextAsync(currentId, orderCriteria, includes);
        }

        //......................................................................
        public async Task<HandlingUnitType> GetPreviousAsync(Guid currentId, List<OrderCriterion<HandlingUnitType>> orderCriteria, string[]? includes = null)
        {
            return await _apiClient.Hub.HandlingUnitType_GetPreviousAsync(currentId, orderCriteria, includes);
        }
    }
}
