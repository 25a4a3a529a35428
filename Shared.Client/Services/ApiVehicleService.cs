/*
 * Carries out vehicle operations by forwarding each call to the remote hub on the API client. Add,
 * update, delete and save-many first await the hub call, then raise an entity event on the event
 * store, then return the hub's result. If the hub call throws, no event is raised. Read methods
 * pass their arguments straight through and raise nothing. SaveAsync picks add or update from the
 * vehicle's Id.
 */
using Shared.Common;
using Shared.Data.Common;
using Shared.Data.Entities;
using Shared.Events;
using Shared.Events.Interfaces;
using Shared.Interfaces;
using Shared.Client.Interfaces;

namespace Shared.Client.Services;

public partial class ApiVehicleService : IVehicleService
{
	private readonly IApiClient _apiClient;
	private readonly IEntityEventStore _entityEventStore;

	public ApiVehicleService(IApiClient apiClient, IEntityEventStore entityEventStore)
	{
		_apiClient = apiClient;
		_entityEventStore = entityEventStore;
	}
	public async Task<Vehicle> AddAsync(Vehicle vehicle)
	{
		var result = await _apiClient.Hub.Vehicle_AddAsync(vehicle);
		// The event carries the vehicle that was passed in, not the instance the hub returned, so
		// any values the hub set are not in the event.
		await _entityEventStore.Raise(new EntityCreatedEvent<Vehicle>(vehicle));
		return result;
	}

	public async Task<Vehicle> UpdateAsync(Vehicle vehicle)
	{
		var result = await _apiClient.Hub.Vehicle_UpdateAsync(vehicle);
		await _entityEventStore.Raise(new EntityUpdatedEvent<Vehicle>(vehicle));
		return result;
	}

	public async Task<bool> DeleteAsync(Vehicle vehicle)
	{
		var result = await _apiClient.Hub.Vehicle_DeleteAsync(vehicle);
		// The deleted event is raised whatever boolean the hub returns, including false.
		await _entityEventStore.Raise(new EntityDeletedEvent<Vehicle>(vehicle));
		return result;
	}

	public async Task<Vehicle?> FindByIdAsync(Guid id, params string[] includes)
	{
		return await _apiClient.Hub.Vehicle_FindByIdAsync(id, includes);
	}

	public async Task<Vehicle?> FindByLicensePlateAsync(string licensePlate, params string[] includes)
	{
		return await _apiClient.Hub.Vehicle_FindByLicensePlateAsync(licensePlate, includes);
	}

	public async Task<List<Vehicle>> GetAllAsync(string[] includes, bool includeDeleted = false)
	{
		return await _apiClient.Hub.Vehicle_GetAllAsync(includes, includeDeleted);
	}

	public async Task<Vehicle?> GetFirstAsync(List<OrderCriterion<Vehicle>> orderCriteria, params string[] includes)
	{
		return await _apiClient.Hub.Vehicle_GetFirstAsync(orderCriteria, includes);
	}

	public async Task<Vehicle?> GetLastAsync(List<OrderCriterion<Vehicle>> orderCriteria, params string[] includes)
	{
		return await _apiClient.Hub.Vehicle_GetLastAsync(orderCriteria, includes);
	}

	public async Task<Vehicle?> GetNextAsync(Guid currentId, List<OrderCriterion<Vehicle>> orderCriteria, params string[] includes)
	{
		return await _apiClient.Hub.Vehicle_GetNextAsync(currentId, orderCriteria, includes);
	}

	public async Task<PaginatedResult<Vehicle>> GetPaginatedAsync(int pageNumber, int pageSize, string search, params string[] includeProperties)
	{
		return await _apiClient.Hub.Vehicle_GetPaginatedAsync(pageNumber, pageSize, search, includeProperties);
	}

	public async Task<Vehicle?> GetPreviousAsync(Guid currentId, List<OrderCriterion<Vehicle>> orderCriteria, params string[] includes)
	{
		return await _apiClient.Hub.Vehicle_GetPreviousAsync(currentId, orderCriteria, includes);
	}

	public async Task<List<Vehicle>> GetUpdatedSinceAsync(DateTime dateTime, string[] includes, bool includeDeleted = false)
	{
		return await _apiClient.Hub.Vehicle_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
	}

	public async Task<Vehicle> SaveAsync(Vehicle vehicle)
	{
		// A null Id routes to AddAsync and any other value to UpdateAsync. Each of those raises
		// its own created or updated event, so SaveAsync raises none itself.
		return vehicle.Id switch
		{
			null => await AddAsync(vehicle),
			_ => await UpdateAsync(vehicle)
		};
	}

	public async Task<(int, int)> SaveManyAsync(List<Vehicle> vehicles)
	{
		var result = await _apiClient.Hub.Vehicle_SaveManyAsync(vehicles);
		// The hub returns two integers, which go into the event in the same order with a third
		// argument fixed at 0. One changed event is raised for the whole list rather than one per
		// vehicle.
		await _entityEventStore.Raise(new EntitiesChangedEvent<Vehicle>(result.Item1, result.Item2, 0));
		return result;
	}
}
