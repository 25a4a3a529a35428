/*
 * Contract for reading, counting, paging, navigating and saving documents. Single lookups return
 * Document?, so a missing match is allowed by the types. GetAllAsync and GetCountAsync share the
 * same DocumentFilter, includes and includeDeleted options. GetLastUpdatedAtAsync,
 * GetUpdatedSinceAsync and SyncManyAsync can be combined: read the latest change time, pull
 * documents changed after a timestamp, then push a batch back.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Data.Filters;

namespace Shared.Interfaces
{
    public interface IDocumentService
    {
        /// <summary>
        /// The lookups by identifier, barcode and related identifier take includes as a params
        /// array, so callers can list names inline or pass none. The list and navigation methods
        /// instead take an optional string[] that defaults to null.
        /// </summary>
        Task<Document?> GetByIdAsync(Guid id, params string[] includes);
        Task<Document?> GetByBarcodeAsync(string barcode, params string[] includes);
        Task<Document?> GetByRelatedDocumentIdAsync(Guid id, params string[] includes);
        Task<List<Document>> GetAllAsync(string? search = null, DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
        Task<int> GetCountAsync(DocumentFilter? filter = null, string[]? includes = null, bool includeDeleted = false);
        Task<List<Document>> GetDocumentWithRelatedList(Guid id, params string[] includes);
        /// <summary>
        /// GetFirstAsync, GetLastAsync, GetNextAsync and GetPreviousAsync all scope the walk to one
        /// document type and one series. The optional order criteria set the order of the walk.
        /// </summary>
        Task<Document?> GetFirstAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
        Task<Document?> GetLastAsync(Guid documentTypeId, Guid seriesId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
        /// <summary>
        /// Both filters are optional here, and the result is a nullable DateTime.
        /// </summary>
        Task<DateTime?> GetLastDateAsync(Guid? documentTypeId = null, Guid? seriesId = null);
        Task<DateTime?> GetLastUpdatedAtAsync(Guid? seriesId = null, Guid? destinationLocationId = null, bool includeDeleted = false);
        /// <summary>
        /// currentId is the document the step is taken from. The result is nullable, so callers
        /// must handle the case where nothing is returned.
        /// </summary>
        Task<Document?> GetNextAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
        Task<PaginatedResult<Document>> GetPaginatedAsync(int pageNumber, int pageSize, string? search = null, string[]? includeProperties = null);
        /// <summary>
        /// This method does the same paging as GetPaginatedAsync, narrowed by a nullable document
        /// type and series. Here the include parameter is named includes rather than
        /// includeProperties.
        /// </summary>
        Task<PaginatedResult<Document>> GetPaginatedOfTypeAndSeriesAsync(Guid? documentTypeId, Guid? seriesId, int pageNumber, int pageSize, string? search = null, string[]? includes = null);
        Task<Document?> GetPreviousAsync(Guid documentTypeId, Guid seriesId, Guid currentId, List<OrderCriterion<Document>>? orderCriteria = null, string[]? includes = null);
        Task<List<Document>> GetUpdatedSinceAsync(DateTime dateTime, Guid? seriesId = null, Guid? destinationLocationId = null, string[]? includes = null, bool includeDeleted = false);
        Task<Document> SaveDocumentAsync(Document document);
        /// <summary>
        /// The status is passed as a code string, which may be null, and the method returns the
        /// updated Document rather than a flag.
        /// </summary>
        Task<Document> SetDocumentStatusAsync(Guid documentId, string? documentStatusCode);
        Task<List<Document>> SyncManyAsync(List<Document> documents);
    }
}
