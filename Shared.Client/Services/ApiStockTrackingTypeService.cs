/*
 * Reads stock tracking types through the API client's hub, offering lookup by ID and the full
 * list. Each method forwards its arguments unchanged and awaits the hub with
 * ConfigureAwait(false), so the continuation need not resume on the caller's context.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services
{
    /// <summary>
    /// Implementation of IStockTrackingTypeService using API client
    /// </summary>
    public class ApiStockTrackingTypeService : IStockTrackingTypeService
    {
        private readonly IApiClient _apiClient;
        private readonly IEntityEventStore _entityEventStore;

        /// <summary>
        /// Both dependencies are stored as given; a null client fails only later, when a lookup
        /// reads Hub.
        /// </summary>
        public ApiStockTrackingTypeService(IApiClient apiClient, IEntityEventStore entityEventStore)
        {
            _apiClient = apiClient;
            _entityEventStore = entityEventStore;
        }

        /// <summary>
        /// Gets a stock tracking type by ID
        /// </summary>
        public async Task<StockTrackingType?> FindByIdAsync(Guid id, params string[] includes)
        {
            // Because includes is a params array, a call that names no includes sends an empty
            // array.
            return await _apiClient.Hub.StockTrackingType_FindByIdAsync(id, includes).ConfigureAwait(false);
        }

        /// <summary>
        /// Gets all stock tracking types
        /// </summary>
        public async Task<List<StockTrackingType>> GetAllAsync(
            string[] includes,
            bool includeDeleted = false)
        {
            // The includeDeleted flag is passed on as given and defaults to false.
            return await _apiClient.Hub.StockTrackingType_GetAllAsync(includes, includeDeleted).ConfigureAwait(false);
        }
    }
}
