using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;

namespace Shared.Client.Services
{
    /// <summary>
    /// Lightweight API client surface for non-entity hub calls.
    /// </summary>
    public class ApiHubService
    {
        private readonly IApiClient _apiClient;

        public ApiHubService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }
        //......................................................................
        /// <summary>
        /// Terminal ids come from the live hub connection, so the list reflects terminals connected
        /// at the moment of the call.
        /// </summary>
        public async Task<List<Guid>> Hub_GetConnectedTerminalIdsAsync()
            => await _apiClient.Hub.Hub_GetConnectedTerminalIdsAsync();
    }
}
