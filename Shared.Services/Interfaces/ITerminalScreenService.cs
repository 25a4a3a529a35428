/*
 * Declares listing of all TerminalScreen records, optionally with deleted ones.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface ITerminalScreenService
    {
        Task<List<TerminalScreen>> GetAllAsync(string[] includes, bool includeDeleted = false);
    }
}
