/*
 * Declares the asynchronous contract for Vehicle records: single and batch saves, lookups by id or
 * license plate, listing, navigation to the first, last, next or previous record under order
 * criteria, a searched page, and the records changed since a time.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;

namespace Shared.Interfaces
{
    public interface IVehicleService
    {
        Task<Vehicle> AddAsync(Vehicle vehicle);
        Task<Vehicle> UpdateAsync(Vehicle vehicle);
        Task<bool> DeleteAsync(Vehicle vehicle);
        Task<Vehicle?> FindByIdAsync(Guid id, params string[] includes);
        Task<Vehicle?> FindByLicensePlateAsync(string licensePlate, params string[] includes);
        Task<List<Vehicle>> GetAllAsync(string[] includes, bool includeDeleted = false);
        Task<Vehicle?> GetFirstAsync(List<OrderCriterion<Vehicle>> orderCriteria, params string[] includes);
        Task<Vehicle?> GetLastAsync(List<OrderCriterion<Vehicle>> orderCriteria, params string[] includes);
        Task<Vehicle?> GetNextAsync(Guid currentId, List<OrderCriterion<Vehicle>> orderCriteria, params string[] includes);
        Task<PaginatedResult<Vehicle>> GetPaginatedAsync(int pageNumber, int pageSize, string search, params string[] includeProperties);
        Task<Vehicle?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Vehicle>> orderCriteria, params string[] includes);
        Task<List<Vehicle>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted = false);
        Task<Vehicle> SaveAsync(Vehicle vehicle);
        /// <summary>
        /// SaveManyAsync gives an unnamed (int, int) pair, where ISupplierService names its pair
        /// Added and Updated.
        /// </summary>
        Task<(int, int)> SaveManyAsync(List<Vehicle> vehicles);
    }
}
