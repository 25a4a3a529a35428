/*
 * Contract for reading the allocations of one document line, with optional include names.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IDocumentLineAllocationService
    {
        Task<List<DocumentLineAllocation>> GetByDocumentLineIdAsync(Guid documentLineId, string[]? includes = null);
    }
}
