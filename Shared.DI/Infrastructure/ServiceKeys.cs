/*
 * Defines shared string keys for resolving keyed services by name.
 */
namespace Shared.DI.Infrastructure;

public static class ServiceKeys
{
    public const string DB = "DB";
    public const string Api = "Api";
}
