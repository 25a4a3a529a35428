/*
 * Serves lot types from the hub and caches full lists in static dictionaries shared by every
 * instance. GetAllAsync keys the cache by includes and the deleted flag, and a per-key semaphore
 * makes concurrent callers for one key wait for a single hub fetch; other lookups bypass the
 * cache.
 */
using System.Collections.Concurrent;
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Events.Interfaces;
using Shared.Interfaces;

namespace Shared.Client.Services;

public partial class ApiLotTypeService(IApiClient _apiClient, IEntityEventStore _entityEventStore) : ILotTypeService
{
    private static readonly ConcurrentDictionary<string, List<LotType>> _cache = new();
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> _locks = new();

    public async Task<LotType> FindByIdAsync(Guid id, string[]? includes = null) => await _apiClient.Hub.LotType_FindByIdAsync(id, includes);

    public async Task<List<LotType>?> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var key = ListCacheKeys.BuildCacheKey(includes, includeDeleted);
        if (_cache.TryGetValue(key, out var cached) && cached is not null)
            return cached;
        var semaphore = _locks.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        await semaphore.WaitAsync().ConfigureAwait(false);
        try
        {
            // Checked again under the lock because an earlier holder may already have filled this
            // key.
            if (_cache.TryGetValue(key, out cached) && cached is not null)
                return cached;
            var result = await _apiClient.Hub.LotType_GetAllAsync(includes, includeDeleted).ConfigureAwait(false);
            // A null hub result is stored as an empty list, so the key stays filled and later
            // calls skip the hub.
            _cache[key] = result ?? [];
            return _cache[key];
        }
        finally
        {
            // Released in finally so a failing hub call doesn't leave the key locked.
            semaphore.Release();
        }
    }

    public async Task<List<LotType>?> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false) => await _apiClient.Hub.LotType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
}
