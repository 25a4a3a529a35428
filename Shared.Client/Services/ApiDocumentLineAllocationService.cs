using System;
using System.Collections.Generic;
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;
/// <summary>
/// Deze class is verantwoordelijk voor het ophalen van de line-allocaties via de Hub
/// </summary>
public class ApiDocumentLineAllocationService : IDocumentLineAllocationService
{
    private readonly IApiClient _apiClient;

    public ApiDocumentLineAllocationService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    /// <summary>
    /// The includes array, or null, is passed to the server unchanged, so the server decides which
    /// related data gets loaded.
    /// </summary>
    public async Task<List<DocumentLineAllocation>> GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null) => await _apiClient.Hub.DocumentLineAllocation_GetByDocumentLineIdAsync(documentLineId, includes);
}
