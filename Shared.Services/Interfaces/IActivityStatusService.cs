/*
 * Contract to fetch all activity statuses, optionally including deleted ones.
 */
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IActivityStatusService
    {
        Task<List<ActivityStatus>> ActivityStatus_GetAllAsync(string[] includes = null, bool includeDeleted = false);
    }
}
