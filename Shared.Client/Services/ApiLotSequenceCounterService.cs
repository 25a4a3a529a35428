/*
 * Obtains the next lot sequence number for a series, packing-center location and production date
 * by forwarding all three to the API hub and returning its integer unchanged.
 */
using Shared.Client.Interfaces;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiLotSequenceCounterService(IApiClient _apiClient, IEntityEventStore _entityEventStore) : ILotSequenceCounterService
{
    public async Task<int> GetNextSequenceNumberAsync(Guid? seriesId, Guid? packingCenterLocationId, DateTime productionDate) => await _apiClient.Hub.LotSequenceCounter_GetNextSequenceNumberAsync(seriesId, packingCenterLocationId, productionDate);
}
