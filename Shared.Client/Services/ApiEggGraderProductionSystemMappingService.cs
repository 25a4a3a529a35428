/*
 * Implements the egg grader to production system mapping service by forwarding each call to the
 * API client's hub. Reads return the hub's result unchanged. Add, delete and update first await
 * the hub call, then raise a matching created, deleted or updated entity event through the event
 * store. Subscribers therefore hear of a change only after the remote call completes, and a hub
 * call that throws raises no event.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services
      {
		    public class ApiEggGraderProductionSystemMappingService : IEggGraderProductionSystemMappingService
		    {
			    private readonly IApiClient _apiClient;
				private IEntityEventStore _entityEventStore;

				public ApiEggGraderProductionSystemMappingService(IApiClient apiClient, IEntityEventStore entityEventStore)
				{
					_apiClient = apiClient;
					_entityEventStore = entityEventStore;
				}


				public async Task<EggGraderProductionSystemMapping> AddAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
			    {
			    	var result = await _apiClient.Hub.EggGraderProductionSystemMapping_AddAsync(eggGraderProductionSystemMapping);

                    // The created event wraps the argument passed in rather than the hub's
                    // returned result.
                    await _entityEventStore.Raise(new EntityCreatedEvent<EggGraderProductionSystemMapping>(eggGraderProductionSystemMapping));
			    	return result;

				}

			    public async Task<bool> DeleteAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
			    {
					var result = await _apiClient.Hub.EggGraderProductionSystemMapping_DeleteAsync(eggGraderProductionSystemMapping);

                    // The deleted event is raised whatever flag the hub returns, so it fires even
                    // when the hub reports false.
                    await _entityEventStore.Raise(new EntityDeletedEvent<EggGraderProductionSystemMapping>(eggGraderProductionSystemMapping));
			    	return result;
				}

				public async Task<EggGraderProductionSystemMapping> FindByIdAsync(Guid id, params string[] includes)
			    {
					return await _apiClient.Hub.EggGraderProductionSystemMapping_FindByIdAsync(id, includes);
			    }

			    /// <summary>
			    /// includeDeleted defaults to false and is passed through unchanged; no filtering
			    /// happens on this side.
			    /// </summary>
			    public async Task<List<EggGraderProductionSystemMapping>> GetAllAsync(string[] includes, bool includeDeleted = false)
			    {
					return await _apiClient.Hub.EggGraderProductionSystemMapping_GetAllAsync(includes, includeDeleted);
			    }


			    public async Task<List<EggGraderProductionSystemMapping>> GetByEggGraderIdAsync(Guid eggGraderId, params string[] includes)
			    {
					return await _apiClient.Hub.EggGraderProductionSystemMapping_GetByEggGraderIdAsync(eggGraderId, includes);
			    }


			    /// <summary>
			    /// Works like GetAllAsync, with dateTime sent to the hub as the cutoff.
			    /// </summary>
			    public async Task<List<EggGraderProductionSystemMapping>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted = false)
		    	{
					return await _apiClient.Hub.EggGraderProductionSystemMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
		    	}


		    	public async Task<EggGraderProductionSystemMapping> UpdateAsync(EggGraderProductionSystemMapping eggGraderProductionSystemMapping)
			    {
				    var result = await _apiClient.Hub.EggGraderProductionSystemMapping_UpdateAsync(eggGraderProductionSystemMapping);

                    // As in AddAsync, the updated event wraps the argument, not the entity the hub
                    // returned.
                    await _entityEventStore.Raise(new EntityUpdatedEvent<EggGraderProductionSystemMapping>(eggGraderProductionSystemMapping));
			    	return result;
				}
		    }
      }
