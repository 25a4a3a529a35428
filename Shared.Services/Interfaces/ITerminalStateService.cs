/*
 * Declares add, update, add-or-update and read access to TerminalState records; GetAllAsync and
 * GetUpdatedSinceAsync take includeDeleted with no default, so callers must always pass it.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface ITerminalStateService
    {
        Task<TerminalState> AddAsync(TerminalState terminalState);
        Task<TerminalState?> FindByIdAsync(Guid id, params string[] includes);
        Task<List<TerminalState>> GetAllAsync(string[] includes, bool includeDeleted);
        Task<List<TerminalState>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted);
        Task<TerminalState> UpdateAsync(TerminalState terminalState);
        Task<TerminalState> AddOrUpdateAsync(TerminalState terminalState);
    }
}
