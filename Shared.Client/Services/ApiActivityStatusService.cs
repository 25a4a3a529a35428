/*
 * Implements the activity-status service by forwarding the call to the API client's hub, passing
 * the includes and the include-deleted flag through unchanged.
 */
using System.Collections.Generic;
using System.Threading.Tasks;

using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services
{
    public class ApiActivityStatusService(IApiClient apiClient) : IActivityStatusService
    {
        private readonly IApiClient _apiClient = apiClient;

        public async Task<List<ActivityStatus>> ActivityStatus_GetAllAsync(string[] includes = null, bool includeDeleted = false) => await _apiClient.Hub.ActivityStatus_GetAllAsync(includes, includeDeleted);
    }
}
