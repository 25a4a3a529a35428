using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services
{
    /// <summary>
    /// Implementation of ISeriesService using API client
    /// Provides series management with support for:
    /// - Navigation operations (GetFirstAsync, GetLastAsync, GetNextAsync, GetPreviousAsync)
    /// - Change tracking (GetUpdatedSinceAsync)
    /// - Search functionality (FindByCodeAsync)
    /// </summary>
    public class ApiSeriesService : ISeriesService
    {
        /// <summary>
        /// Every call on this service goes through the hub of this client; nothing is cached on
        /// this side.
        /// </summary>
        private readonly IApiClient _apiClient;
        /// <summary>
        /// Only add, update and delete raise events here; the lookups and listings never touch this
        /// store.
        /// </summary>
        private readonly IEntityEventStore _entityEventStore;

        public ApiSeriesService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        /// <summary>
        /// Adds a new series
        /// </summary>
        public async Task<Series> AddAsync(Series series)
        {
            // The hub call is awaited before the event is raised, so a failed call throws here and
            // listeners are never told of a series that was not stored.
            var result = await _apiClient.Hub.Series_AddAsync(series).ConfigureAwait(false);
            // The event carries the series the server returned, with the values the server sets.
            await _entityEventStore.Raise(new EntityCreatedEvent<Series>(result));
            return result;
        }

        /// <summary>
        /// Updates an existing series
        /// </summary>
        public async Task<Series> UpdateAsync(Series series)
        {
            var result = await _apiClient.Hub.Series_UpdateAsync(series).ConfigureAwait(false);
            // Raised only after the hub call completes; if the update throws, no update event is
            // published.
            await _entityEventStore.Raise(new EntityUpdatedEvent<Series>(series));
            return result;
        }

        /// <summary>
        /// Deletes a series
        /// </summary>
        public async Task<bool> DeleteAsync(Series series)
        {
            var result = await _apiClient.Hub.Series_DeleteAsync(series).ConfigureAwait(false);
            // A false result means nothing was deleted, so no event is raised.
            if (result)
                await _entityEventStore.Raise(new EntityDeletedEvent<Series>(series));
            return result;
        }

        /// <summary>
        /// Adds or updates a series
        /// </summary>
        public async Task<Series> AddOrUpdateAsync(Series series)
        {
            // A null Id counts as new and goes to AddAsync; any set Id, including an empty Guid,
            // is sent as an update.
            if (series.Id == null)
                return await AddAsync(series).ConfigureAwait(false);
            return await UpdateAsync(series).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets a series by ID
        /// </summary>
        public async Task<Series?> FindByIdAsync(Guid id, params string[] includes)
        {
            return await _apiClient.Hub.Series_FindByIdAsync(id, includes).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets a series by code
        /// </summary>
        public async Task<Series?> FindByCodeAsync(string code, params string[] includes)
        {
            return await _apiClient.Hub.Series_FindByCodeAsync(code, includes).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the first series based on order criteria
        /// Useful for navigation in UI (e.g., first record button)
        /// </summary>
        public async Task<Series?> GetFirstAsync(
            List<OrderCriterion<Series>> orderCriteria,
            params string[] includes)
        {
            return await _apiClient.Hub.Series_GetFirstAsync(orderCriteria, includes).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets all series
        /// </summary>
        public async Task<List<Series>> GetAllAsync(
            string[] includes,
            bool includeDeleted = false)
        {
            return await _apiClient.Hub.Series_GetAllAsync(includes, includeDeleted).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the last series based on order criteria
        /// Useful for navigation in UI (e.g., last record button)
        /// </summary>
        public async Task<Series?> GetLastAsync(
            List<OrderCriterion<Series>> orderCriteria,
            params string[] includes)
        {
            return await _apiClient.Hub.Series_GetLastAsync(orderCriteria, includes).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the next series after the specified current series
        /// </summary>
        public async Task<Series?> GetNextAsync(
            Guid currentId,
            List<OrderCriterion<Series>> orderCriteria,
            params string[] includes)
        {
            // Which series counts as next depends on the order criteria passed in, so callers must
            // pass the same criteria on every step to move through one stable order.
            return await _apiClient.Hub.Series_GetNextAsync(
                currentId,
                orderCriteria,
                includes).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets a paginated list of series with optional filtering
        /// </summary>
        public async Task<PaginatedResult<Series>> GetPaginatedAsync(
            int pageNumber,
            int pageSize,
            string search,
            params string[] includes)
        {
            // Page number, page size and search text are handed to the server unchecked; their
            // range and meaning are set by the server side.
            return await _apiClient.Hub.Series_GetPaginatedAsync(pageNumber, pageSize, search, includes).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets the previous series before the specified current series
        /// </summary>
        public async Task<Series?> GetPreviousAsync(
            Guid currentId,
            List<OrderCriterion<Series>> orderCriteria,
            params string[] includes)
        {
            return await _apiClient.Hub.Series_GetPreviousAsync(
                currentId,
                orderCriteria,
                includes).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets updated series since a specific date
        /// Used for delta synchronization
        /// </summary>
        public async Task<List<Series>> GetUpdatedSinceAsync(
            DateTime dateTime,
            string[] includes,
            bool includeDeleted = false)
        {
            // Returns series changed after the given time; pass the time of the last sync to fetch
            // only the difference.
            return await _apiClient.Hub.Series_GetUpdatedSinceAsync(
                dateTime,
                includes,
                includeDeleted).ConfigureAwait(false);
        }
    }
}
