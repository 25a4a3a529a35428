namespace Shared.Client.Proxies;

/// <summary>
/// Marks the extension method that returns a proxy calling a hub interface over a connection.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class HubServerProxyAttribute : Attribute
{
}
