using System.Collections.Concurrent;
using Shared.Client.Interfaces;
using Shared.Data.Entities;
using Shared.Interfaces;

namespace Shared.Client.Services;

public partial class ApiDocumentStatusService : IDocumentStatusService
{
    /// <summary>
    /// Static, so every instance shares one cache per query option; entries are never removed, so
    /// later server changes are not seen here.
    /// </summary>
    private static readonly ConcurrentDictionary<string, List<DocumentStatus>> _cache = new();
    /// <summary>
    /// One gate per cache key, so loads for different options never block each other.
    /// </summary>
    private static readonly ConcurrentDictionary<string, SemaphoreSlim> _locks = new();
    private readonly IApiClient _apiClient;

    public ApiDocumentStatusService(IApiClient apiClient)
    {
        _apiClient = apiClient;
    }

    public async Task<DocumentStatus?> FindByCodeAsync(string code, string[]? includes = null)
    {
        return await _apiClient.Hub.DocumentStatus_FindByCodeAsync(code, includes);
    }

    public async Task<List<DocumentStatus>> GetAllAsync(string[]? includes = null, bool includeDeleted = false)
    {
        var key = ListCacheKeys.BuildCacheKey(includes, includeDeleted);

        // Fast path — return from cache without acquiring a lock
        if (_cache.TryGetValue(key, out var cached) && cached != null)
            return cached;

        // Slow path — acquire per-key lock before fetching
        var gate = _locks.GetOrAdd(key, _ => new SemaphoreSlim(1, 1));
        // ConfigureAwait(false) keeps the continuation off the caller's context, which matters
        // because callers may block on it.
        await gate.WaitAsync().ConfigureAwait(false);
        try
        {
            // Double-check inside lock — another thread may have populated the cache
            // while this thread was waiting
            if (_cache.TryGetValue(key, out cached) && cached != null)
                return cached;

            // Exactly one thread fetches; all others return above from cache
            var list = await _apiClient.Hub.DocumentStatus_GetAllAsync(includes, includeDeleted).ConfigureAwait(false);
            // A null reply is stored as an empty list, so a later call returns it instead of
            // asking the server again.
            _cache[key] = list ?? new List<DocumentStatus>();
            return _cache[key];
        }
        finally
        {
            // If the fetch throws, nothing is cached and the next waiter fetches itself.
            gate.Release(); // Always release, even if the fetch throws
        }
    }

    public async Task<List<DocumentStatus>> GetUpdatedSinceAsync(
        DateTime dateTime,
        string[]? includes = null,
        bool includeDeleted = false)
        {
            return await _apiClient.Hub.DocumentStatus_GetUpdatedSinceAsync(dateTime, includes, includeDeleted);
        }
}
