namespace Shared.Client.Services;

/// <summary>
/// The cache key of the services that keep a static list cache: one key per include set (in any
/// order) and deleted flag.
/// </summary>
internal static class ListCacheKeys
{
    internal static string BuildCacheKey(string[]? includes, bool includeDeleted)
        => $"{string.Join(",", (includes ?? []).Order(StringComparer.Ordinal))}|{includeDeleted}";
}
