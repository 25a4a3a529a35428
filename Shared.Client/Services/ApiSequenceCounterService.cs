/*
 * Supplies the next LPN and SSCC sequence numbers by passing each request to the API client's hub
 * and returning its value unchanged, with no local caching or counting.
 */
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public class ApiSequenceCounterService : ISequenceCounterService
{
    private readonly IApiClient _apiClient;
    private readonly IEntityEventStore _entityEventStore;

    public ApiSequenceCounterService(IApiClient apiClient, IEntityEventStore entityEventStore)
    {
        _apiClient = apiClient;
        _entityEventStore = entityEventStore;
    }

    /// <summary>
    /// The series, destination location and date all go to the hub, which picks the counter and
    /// returns its next value.
    /// </summary>
    public async Task<long> SequenceCounter_GetNextLpnNumberAsync(Series series, Location destinationLocation, DateTime date)
    {
        return await _apiClient.Hub.SequenceCounter_GetNextLpnNumberAsync(series, destinationLocation, date);
    }

    /// <summary>
    /// The GS1 prefix and extension digit are forwarded unchecked, so any validation happens on the
    /// hub side.
    /// </summary>
    public async Task<long> SequenceCounter_GetNextSsccNumberAsync(string gs1Prefix, int extensionDigit)
    {
        return await _apiClient.Hub.SequenceCounter_GetNextSsccNumberAsync(gs1Prefix, extensionDigit);
    }
}
