/*
 * Declares the asynchronous contract for Terminal records: navigation relative to a current id
 * under order criteria, a searched page, the records changed since a time, writes, lookups by code
 * or id, and listing all terminals or those of one terminal type code.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface ITerminalService
    {
        /// <summary>
        /// Include arrays are not params in this interface, so every call must pass one, even an
        /// empty [] as the example program does.
        /// </summary>
        Task<Terminal?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria, string[] includes);
        Task<PaginatedResult<Terminal>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[] includes);
        Task<Terminal?> GetFirstAsync(List<OrderCriterion<Terminal>>? orderCriteria, string[] includes);
        Task<Terminal?> GetLastAsync(List<OrderCriterion<Terminal>>? orderCriteria, string[] includes);
        Task<Terminal?> GetNextAsync(Guid currentId, List<OrderCriterion<Terminal>>? orderCriteria, string[] includes);
        Task<List<Terminal>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted = false);
        Task<Terminal> AddAsync(Terminal terminal);
        Task<Terminal> UpdateAsync(Terminal terminal);
        Task<Terminal> SaveAsync(Terminal terminal);
        Task<bool> DeleteAsync(Terminal terminal);
        Task<Terminal?> FindByCodeAsync(string code, string[] includes);
        Task<Terminal?> FindByIdAsync(Guid id, string[] includes);
        Task<List<Terminal>> GetAllAsync(string[] includes, bool includeDeleted = false);
        Task<List<Terminal>> GetByTerminalTypeCodeAsync(string terminalTypeCode, string[] includes);
    }
}
