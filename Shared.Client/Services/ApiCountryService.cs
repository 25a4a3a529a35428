/*
 * Implements ICountryService as a thin wrapper that forwards country lookups to the hub of the
 * injected IApiClient and returns its results unchanged.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiCountryService : ICountryService
    {
        private readonly IApiClient _apiClient;

        public ApiCountryService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<Country> FindByIso2Async(string iso2, string[]? includes = null) => await _apiClient.Hub.Country_FindByIso2Async(iso2, includes);
        /// <summary>
        /// Both optional arguments are forwarded as given, so a null includes and includeDeleted of
        /// false reach the hub call as is.
        /// </summary>
        public async Task<List<Country>> GetAllAsync(string[]? includes = null, bool includeDeleted = false) => await _apiClient.Hub.Country_GetAllAsync(includes, includeDeleted);
    }
}
