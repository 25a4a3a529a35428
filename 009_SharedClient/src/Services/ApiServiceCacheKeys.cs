namespace Shared.Client.Services;

// The cache key halves of the services that keep a static list cache: one key per include set
// (in any order) and deleted flag.

public partial class ApiDocumentStatusService
{
    private static string BuildCacheKey(string[]? includes, bool includeDeleted)
        => $"{string.Join(",", (includes ?? []).Order(StringComparer.Ordinal))}|{includeDeleted}";
}

public partial class ApiDocumentTypeService
{
    private static string BuildCacheKey(string[]? includes, bool includeDeleted)
        => $"{string.Join(",", (includes ?? []).Order(StringComparer.Ordinal))}|{includeDeleted}";
}

public partial class ApiLotTypeService
{
    private static string BuildCacheKey(string[]? includes, bool includeDeleted)
        => $"{string.Join(",", (includes ?? []).Order(StringComparer.Ordinal))}|{includeDeleted}";
}
