/*
 * Gives client code the document operations of IDocumentService by forwarding each call, with its
 * arguments unchanged, to the matching Document_ method on the API client's hub and returning the
 * hub's result. Reads, counts, paging and bulk sync touch only the hub. The two single-document
 * writes, saving and setting a status, also raise an entity event through the shared event store
 * once the hub call returns. Listeners therefore hear of a change only after the server has
 * answered, and a hub call that throws leaves no event raised.
 */
namespace Shared.Client.Services;

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Shared.Client.Interfaces;
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;
using Shared.Events.Interfaces;
using Shared.Events;
using Shared.Interfaces;

/// <summary>
/// API-backed document service that implements IDocumentService.
/// </summary>
public class ApiDocumentService : IDocumentService
{
    /// <summary>
    /// Hub connection used by every method. Results come back to the caller as the hub returns
    /// them.
    /// </summary>
    private readonly IApiClient _apiClient;
    /// <summary>
    /// Used only by SaveDocumentAsync and SetDocumentStatusAsync, to announce the documents they
    /// changed.
    /// </summary>
    private readonly IEntityEventStore _entityEventStore;

    public ApiDocumentService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <inheritdoc />
    public async Task<Document?> GetByIdAsync(Guid id, params string[] includes)
    {
        // A null from the hub passes straight through, as the nullable return type allows for a
        // missing document.
        return await _apiClient.Hub.Document_FindByIdAsync(id, includes);
    }

    /// <inheritdoc />
    public async Task<Document?> GetByBarcodeAsync(string barcode, params string[] includes)
    {
        return await _apiClient.Hub.Document_FindByBarcodeAsync(barcode, includes);
    }

    /// <inheritdoc />
    public async Task<Document?> GetByRelatedDocumentIdAsync(Guid id, params string[] includes)
    {
        return await _apiClient.Hub.Document_FindByRelatedDocumentIdAsync(id, includes);
    }

    /// <inheritdoc />
    public async Task<List<Document>> GetAllAsync(
        string? search = null,
        DocumentFilter? filter = null,
        string[]? includes = null,
        bool includeDeleted = false)
    {
        // Defaults are null search, filter and includes, with deleted documents left out. The hub
        // decides how each null is read.
        return await _apiClient.Hub.Document_GetAllAsync(search, filter, includes, includeDeleted);
    }

    /// <inheritdoc />
    public async Task<int> GetCountAsync(DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Document_GetCountAsync(filter, includes, includeDeleted);
    }

    /// <inheritdoc />
    public async Task<List<Document>> GetDocumentWithRelatedList(Guid id, params string[] includes)
    {
        return await _apiClient.Hub.Document_GetDocumentWithRelatedList(id, includes);
    }

    /// <inheritdoc />
    public async Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_GetFirstAsync(documentTypeId, seriesId, orderCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_GetLastAsync(documentTypeId, seriesId, orderCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<DateTime?> GetLastDateAsync(Guid? documentTypeId = null, Guid? seriesId = null)
    {
        return await _apiClient.Hub.Document_GetLastDateAsync(documentTypeId, seriesId);
    }

    /// <inheritdoc />
    public async Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Document_GetLastUpdatedAtAsync(seriesId, destinationLocationId, includeDeleted);
    }

    /// <inheritdoc />
    public async Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_GetNextAsync(documentTypeId, seriesId, currentId, orderCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<PaginatedResult<Document>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includeProperties = null)
    {
        // Page number and size go to the hub as given, so any range rules on them are applied
        // there.
        return await _apiClient.Hub.Document_GetPaginatedAsync(pageNumber, pageSize, search, includeProperties);
    }

    /// <inheritdoc />
    public async Task<PaginatedResult<Document>> GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize, string? search = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_GetPaginatedOfTypeAndSeriesAsync(documentTypeId, seriesId, pageNumber, pageSize, search, includes);
    }

    /// <inheritdoc />
    public async Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null)
    {
        return await _apiClient.Hub.Document_GetPreviousAsync(documentTypeId, seriesId, currentId, orderCriteria, includes);
    }

    /// <inheritdoc />
    public async Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId = null, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false)
    {
        return await _apiClient.Hub.Document_GetUpdatedSinceAsync(dateTime, seriesId, destinationLocationId, includes, includeDeleted);
    }

    /// <inheritdoc />
    public async Task<Document> SaveDocumentAsync(Document document)
    {
        // Create or update is decided from the input before the hub call, not from the returned
        // document. A document with no Id counts as new, and any Id counts as an update.
        var isCreate = !document.Id.HasValue;
        var result = await _apiClient.Hub.Document_SaveDocumentAsync(document);
        if (isCreate)
        {
            // The event carries the hub's returned document rather than the input, so listeners
            // see the server's version.
            await _entityEventStore.Raise(new EntityCreatedEvent<Document>(result));
        }
        else
        {
            await _entityEventStore.Raise(new EntityUpdatedEvent<Document>(result));
        }
        // The caller gets the result only after the event raise has been awaited.
        return result;
    }

    /// <inheritdoc />
    public async Task<Document> SetDocumentStatusAsync(Guid documentId, string? documentStatusCode)
    {
        var result = await _apiClient.Hub.Document_SetDocumentStatusAsync(documentId, documentStatusCode);
        // A status change is always reported as an update, whatever the status code, a null code
        // included.
        await _entityEventStore.Raise(new EntityUpdatedEvent<Document>(result));
        return result;
    }

    /// <inheritdoc />
    public async Task<List<Document>> SyncManyAsync(List<Document> documents)
    {
        // Unlike the single-document writes, this bulk sync raises no entity events, so
        // event-store listeners are not told of documents changed here.
        return await _apiClient.Hub.Document_SyncManyAsync(documents);
    }
}
