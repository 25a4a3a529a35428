/*
 * Serves trade lot lookups, listing, saving and lot syncing by forwarding each call to the API
 * client's hub. Saving also raises a created or updated event through the entity event store,
 * chosen by the Id before the hub call.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services
{
	public class ApiTradeLotService : ITradeLotService
	{
		private readonly IApiClient _apiClient;
		private readonly IEntityEventStore _entityEventStore;

		public ApiTradeLotService(IApiClient apiClient, IEntityEventStore entityEventStore)
		{
			_apiClient = apiClient;
			_entityEventStore = entityEventStore;
		}

		public async Task<TradeLot?> FindByCodeAsync(string code, params string[]? includes)
		{
			return await _apiClient.Hub.TradeLot_FindByCodeAsync(code, includes);
		}

		public async Task<TradeLot?> FindByIdAsync(Guid id, params string[]? includes)
		{
			return await _apiClient.Hub.TradeLot_FindByIdAsync(id, includes);
		}

		public async Task<List<TradeLot>> GetAllAsync(string[]? includes, bool includeDeleted = false)
		{
			return await _apiClient.Hub.TradeLot_GetAllAsync(includes, includeDeleted);
		}

		public async Task<TradeLot?> SaveAsync(TradeLot tradeLot)
		{
			// Checked before the hub call, so a null Id on the object as passed in marks the save
			// as a creation.
			var isNew = tradeLot.Id == null;
			var savedTradeLot = await _apiClient.Hub.TradeLot_SaveAsync(tradeLot);
			if (isNew)
			{
				// The event carries the saved copy the hub returns, with its new Id, and is raised
				// only after the hub call completes; if that call throws, no event is raised.
				await _entityEventStore.Raise(new EntityCreatedEvent<TradeLot>(savedTradeLot!));
			}
			else
			{
				// Unlike the created case, this event carries the caller's instance, not the copy
				// the hub returned.
				await _entityEventStore.Raise(new EntityUpdatedEvent<TradeLot>(tradeLot));
			}
			return savedTradeLot;
		}

		/// <summary>
		/// The hub's result is returned as is and may be null.
		/// </summary>
		public async Task<List<Lot>?> SyncLotsWithAuroraAsync(List<Lot> lots)
		{
			return await _apiClient.Hub.Lot_SyncManyAsync(lots);
		}
	}
}
