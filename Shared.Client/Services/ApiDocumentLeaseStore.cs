/*
 * Implements the document lease store for the client by forwarding each call to the matching
 * DocumentLease hub method on the injected API client and returning its result unchanged. Nothing
 * is cached or checked here, so ttl values and lease ownership reach the hub exactly as the caller
 * passes them.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

/// <summary>
/// IDocumentLeaseStore impl voor client-side (Blazor WASM): forwardt alle calls
/// via /hub naar de server.
/// </summary>
public class ApiDocumentLeaseStore : IDocumentLeaseStore
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiDocumentLeaseStore(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }
    public async Task<DocumentLease> AcquireAsync(Guid documentId, Guid terminalId,
        TimeSpan ttl) => await _apiClient.Hub.DocumentLease_AcquireAsync(documentId, terminalId, ttl);
    /// <summary>
    /// The whole lease object is sent, not just its id, so the hub receives every field the caller
    /// holds.
    /// </summary>
    public async Task<DocumentLease> RenewAsync(DocumentLease documentLease, TimeSpan ttl)
        => await _apiClient.Hub.DocumentLease_RenewAsync(documentLease, ttl);
    public async Task<bool> ReleaseAsync(DocumentLease documentLease)
        => await _apiClient.Hub.DocumentLease_ReleaseAsync(documentLease);
    /// <summary>
    /// A null from the hub comes back as is.
    /// </summary>
    public async Task<DocumentLease?> FindByDocumentIdAsync(Guid documentId)
        => await _apiClient.Hub.DocumentLease_FindByDocumentIdAsync(documentId);
    public async Task<IReadOnlyCollection<DocumentLease>> GetActiveAsync()
        => await _apiClient.Hub.DocumentLease_GetActiveAsync();
    /// <summary>
    /// Same arguments as AcquireAsync, but a separate hub method, so any difference between the two
    /// is decided by the hub.
    /// </summary>
    public async Task<DocumentLease> ForceAcquireAsync(Guid documentId, Guid terminalId,
        TimeSpan ttl)
        => await _apiClient.Hub.DocumentLease_ForceAcquireAsync(documentId, terminalId, ttl);
}
