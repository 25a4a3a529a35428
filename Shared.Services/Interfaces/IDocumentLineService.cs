/*
 * Contract for adding and updating document lines, and for listing the lines that belong to one
 * document by its identifier.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IDocumentLineService
    {
        Task<DocumentLine> AddAsync(DocumentLine documentLine);
        Task<List<DocumentLine>> GetByDocumentIdAsync(Guid documentId, string[]? includes = null);
        Task<DocumentLine> UpdateAsync(DocumentLine documentLine);
    }
}
