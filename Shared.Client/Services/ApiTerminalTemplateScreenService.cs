/*
 * Reads terminal template screens through the API client's hub with a single read-only method that
 * raises no events.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;

namespace Shared.Client.Services;

public class ApiTerminalTemplateScreenService
{
    private readonly IApiClient _apiClient;

    public ApiTerminalTemplateScreenService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// The includes and the deleted flag are passed unchanged to the hub.
    /// </summary>
    public async Task<List<TerminalTemplateScreen>> GetAllAsync(string[] includes, bool includeDeleted)
    {
        return await _apiClient.Hub.TerminalTemplateScreen_GetAllAsync(includes, includeDeleted);
    }
}
