/*
 * Declares an async sync call for one document id that returns a bool.
 */
namespace Shared.Client.Interfaces;

public interface IDocumentSynchronizer
{
    Task<bool> TrySyncDocument(Guid documentId);
}
