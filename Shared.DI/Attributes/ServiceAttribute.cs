namespace Shared.DI.Attributes;

/// <summary>
/// Marks a service implementation with its kind and the interface it is registered under.
/// </summary>
[AttributeUsage(AttributeTargets.Class)]
public class ServiceAttribute(ServiceType serviceType, Type interfaceType) : Attribute
{
    public ServiceType ServiceType { get; } = serviceType;
    public Type InterfaceType { get; } = interfaceType;
}
