namespace Shared.DI.Attributes;

/// <summary>
/// Which implementation a service is: one talking to the server (Api) or to the local database
/// (DB); ServiceKeys holds the matching registration keys.
/// </summary>
public enum ServiceType
{
    Api,
    DB
}
