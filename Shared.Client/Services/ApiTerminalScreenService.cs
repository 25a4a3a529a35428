/*
 * Lists terminal screens by forwarding the includes and deleted-row flag to the API client's hub
 * and returning its list unchanged.
 */
using Shared.Data.Entities;
using Shared.Interfaces;
using Shared.Client.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Shared.Client.Services;

public class ApiTerminalScreenService(IApiClient apiClient) : ITerminalScreenService
{
    private readonly IApiClient _apiClient = apiClient;

    public async Task<List<TerminalScreen>> GetAllAsync(string[] includes, bool includeDeleted = false) => await _apiClient.Hub.TerminalScreen_GetAllAsync(includes, includeDeleted);
}
