/*
 * Serves document types from the API client's hub, caching the full list per key built from the
 * includes and deleted flag. A cache hit returns without locking; a miss waits on a per-key
 * semaphore, rechecks, and fetches once, so concurrent first callers share one request. Both
 * dictionaries are static, so every instance shares them, and nothing here removes entries;
 * GetUpdatedSinceAsync bypasses the cache.
 */
using System.Collections.Concurrent;
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public partial class ApiDocumentTypeService : IDocumentTypeService
{
    private static readonly ConcurrentDictionary<string, List<DocumentType>> _cache = new();
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> _locks = new();
    private readonly IApiClient _apiClient;

    public ApiDocumentTypeService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<List<DocumentType>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var key = ListCacheKeys.BuildCacheKey(includes, includeDeleted);

        // Fast path — no lock needed on cache hit
        if (_cache.TryGetValue(key, out var cached) && cached != null)
            return cached;

        // Slow path — acquire per-key lock before fetching
        var gate = _locks.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        await gate.WaitAsync().ConfigureAwait(false);
        try
        {
            // Double-check inside lock
            if (_cache.TryGetValue(key, out cached) && cached != null)
                return cached;

            var list = await _apiClient.Hub.DocumentType_GetAllAsync(includes, includeDeleted).ConfigureAwait(false);
            // A null response is stored as an empty list, so the fast path treats the key as
            // loaded and callers never receive null.
            _cache[key] = list ?? new List<DocumentType>();
            // Callers get the cached list instance itself, the same object later callers receive.
            return _cache[key];
        }
        finally
        {
            gate.Release();
        }
    }

    public async Task<List<DocumentType>> GetUpdatedSinceAsync(DateTime dateTime, string[]? includes = null, bool includeDeleted = false)
        {
            return await _apiClient.Hub.DocumentType_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }
}
