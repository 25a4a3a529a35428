/*
 * Forwards each query for document-type-to-status mappings straight to the API client's hub, with
 * no caching or local state in between. Lookups by id, the full list, the mappings of one document
 * type, and those changed since a given time all pass their includes and deleted flag through
 * unchanged.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiDocumentTypeDocumentStatusMappingService : IDocumentTypeDocumentStatusMappingService
{
    private readonly IApiClient _apiClient;
    private IEntityEventStore _entityEventStore;

    public ApiDocumentTypeDocumentStatusMappingService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// The hub's result is returned as is, so callers must handle the null the return type allows.
    /// </summary>
    public async Task<DocumentTypeDocumentStatusMapping?> FindByIdAsync(Guid id, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_FindByIdAsync(id, includes);
    }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetAllAsync(string[]? includes = null,
            bool includeDeleted = false)
        {
            return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetAllAsync(includes, includeDeleted);
        }

    public async Task<List<DocumentTypeDocumentStatusMapping>> GetByDocumentTypeIdAsync(Guid documentTypeId, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetByDocumentTypeIdAsync(documentTypeId, includes);
    }

    /// <summary>
    /// Each call is a fresh hub request; results are not merged or cached, so repeating the same
    /// time repeats the request.
    /// </summary>
    public async Task<List<DocumentTypeDocumentStatusMapping>> GetUpdatedSinceAsync(DateTime dateTime,
            string[]? includes = null,
            bool includeDeleted = false)
        {
            return await _apiClient.Hub.DocumentTypeDocumentStatusMapping_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }
}
