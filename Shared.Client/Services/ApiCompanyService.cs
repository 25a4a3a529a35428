/*
 * Implements ICompanyService by forwarding each call to the hub exposed by the injected
 * IApiClient, returning its awaited result unchanged.
 */
using System;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiCompanyService : ICompanyService
    {
        private readonly IApiClient _apiClient;

        public ApiCompanyService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        public async Task<Company> GetAsync() => await _apiClient.Hub.Company_GetAsync();

        /// <summary>
        /// The Company returned is whatever the hub call yields, not the argument passed in.
        /// </summary>
        public async Task<Company> UpdateAsync(Company company) => await _apiClient.Hub.Company_UpdateAsync(company);
    }
}
