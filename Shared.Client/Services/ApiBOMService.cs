/*
 * Provides bill-of-materials lookups, adds, updates and deletes. Each method awaits the hub method
 * of the same name on the injected API client and returns its result as is. The client is the only
 * state kept.
 */
using Shared.Interfaces;

using System;
using System.Collections.Generic;
using Shared.Data.Entities;
using System.Threading.Tasks;
using Shared.Client.Interfaces;

using ListOfBOM = System.Collections.Generic.List<Shared.Data.Entities.BOM>;

namespace Shared.Client.Services
{
    public class ApiBOMService : IBOMService
    {
        private readonly IApiClient _apiClient;

        public ApiBOMService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        /// <summary>
        /// The includes array and includeDeleted flag are forwarded unchanged, so a null includes
        /// reaches the hub as null.
        /// </summary>
        public async Task<ListOfBOM> BOM_GetAllAsync(string[] includes = null, bool includeDeleted = false)
            => await _apiClient.Hub.BOM_GetAllAsync(includes, includeDeleted);

        /// <summary>
        /// The result type is nullable, so callers must handle a missing BOM.
        /// </summary>
        public async Task<BOM?> BOM_FindByIdAsync(Guid id, string[] includes = null)
            => await _apiClient.Hub.BOM_FindByIdAsync(id, includes);

        public async Task<ListOfBOM> BOM_GetByProductIdAsync(Guid productId, string[] includes = null)
            => await _apiClient.Hub.BOM_GetByProductIdAsync(productId, includes);

        public async Task<BOM> BOM_AddAsync(BOM bom)
            => await _apiClient.Hub.BOM_AddAsync(bom);

        public async Task<BOM> BOM_UpdateAsync(BOM bom)
            => await _apiClient.Hub.BOM_UpdateAsync(bom);

        /// <summary>
        /// The bool comes straight from the hub; this class gives it no meaning of its own.
        /// </summary>
        public async Task<bool> BOM_DeleteAsync(BOM bom)
            => await _apiClient.Hub.BOM_DeleteAsync(bom);
    }
}
