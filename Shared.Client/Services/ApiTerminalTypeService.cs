using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// All <see cref="TerminalType"/>s, fetched fresh from the hub on each call;
/// no local snapshot or event bus.
/// </summary>
public class ApiTerminalTypeService : ITerminalTypeService
{
    /// <summary>
    /// Every call goes to the hub, so callers needing the list repeatedly should keep their own
    /// copy.
    /// </summary>
    private readonly Shared.Client.Interfaces.IApiClient _apiClient;

    public ApiTerminalTypeService(Shared.Client.Interfaces.IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// Read-only lookup; no change events exist for terminal types.
    /// </summary>
    public async Task<List<TerminalType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
        => await _apiClient.Hub.TerminalType_GetAllAsync(includes, includeDeleted);
}
