namespace Shared.Client.Proxies;

/// <summary>
/// Marks the extension method that binds a client interface's methods to a hub connection.
/// </summary>
[AttributeUsage(AttributeTargets.Method)]
public sealed class HubClientProxyAttribute : Attribute
{
}
