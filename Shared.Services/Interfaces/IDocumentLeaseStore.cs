/*
 * Contract for time-limited leases that bind a document identifier to a terminal identifier. It
 * covers acquire, renew, release, lookup by document, listing active leases, and a forced acquire.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IDocumentLeaseStore
    {
        Task<DocumentLease> AcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);
        Task<DocumentLease> RenewAsync(DocumentLease documentLease, TimeSpan ttl);
        Task<bool> ReleaseAsync(DocumentLease documentLease);
        Task<DocumentLease?> FindByDocumentIdAsync(Guid documentId);
        Task<IReadOnlyCollection<DocumentLease>> GetActiveAsync();
        /// <summary>
        /// ForceAcquireAsync has the same arguments as AcquireAsync and is offered as a separate
        /// member from it.
        /// </summary>
        Task<DocumentLease> ForceAcquireAsync(Guid documentId, Guid terminalId, TimeSpan ttl);
    }
}
