/*
 * Contract for maintaining drivers. It covers single and batch saves, deletion, lookups by code or
 * identifier, paging, and ordered first, last, next and previous navigation. Every member ends
 * with an optional CancellationToken that defaults to none. Most sibling service contracts have no
 * such token.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IDriverService
    {
        /// <summary>
        /// Both the argument and the result are nullable, so callers must check the returned value.
        /// Which of add or update happens is not fixed by this contract.
        /// </summary>
        Task<Driver?> AddOrUpdateAsync(Driver? driver, CancellationToken cancellationToken = default);
        Task<Driver> AddAsync(Driver driver, CancellationToken cancellationToken = default);
        Task<bool> DeleteAsync(Driver driver, CancellationToken cancellationToken = default);
        Task<Driver?> FindByCodeAsync(string code, string[]? includes = null, CancellationToken cancellationToken = default);
        Task<Driver?> FindByIdAsync(Guid id, string[]? includes = null, CancellationToken cancellationToken = default);
        Task<List<Driver>> GetAllAsync(string[]? includes = null, bool includeDeleted = false, CancellationToken cancellationToken = default);
        /// <summary>
        /// The order criteria parameter has no default in the navigation members, so callers must
        /// pass a list or an explicit null.
        /// </summary>
        Task<Driver?> GetFirstAsync(List<OrderCriterion<Driver>>? orderCriteria, string[]? includes = null, CancellationToken cancellationToken = default);
        Task<Driver?> GetLastAsync(List<OrderCriterion<Driver>>? orderCriteria, string[]? includes = null, CancellationToken cancellationToken = default);
        Task<Driver?> GetNextAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria, string[]? includes = null, CancellationToken cancellationToken = default);
        /// <summary>
        /// The search argument is nullable but has no default, so it must always be supplied.
        /// </summary>
        Task<PaginatedResult<Driver>> GetPaginatedAsync(int pageNumber, int pageSize, string? search, string[]? includes = null, CancellationToken cancellationToken = default);
        Task<Driver?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Driver>>? orderCriteria, string[]? includes = null, CancellationToken cancellationToken = default);
        Task<List<Driver>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false, CancellationToken cancellationToken = default);
        /// <summary>
        /// This method returns separate counts of added and updated drivers as a named tuple.
        /// fullSave defaults to false, and this contract does not define its effect.
        /// </summary>
        Task<(int addedCount, int updatedCount)> SaveManyAsync(List<Driver> drivers, bool fullSave = false, CancellationToken cancellationToken = default);
        Task<Driver> UpdateAsync(Driver driver, CancellationToken cancellationToken = default);
    }
}
