/*
 * Wraps a global, settable service provider so code outside constructor injection can resolve
 * required services.
 */
using System;
using Microsoft.Extensions.DependencyInjection;

namespace Shared.DI.Infrastructure;

public static class ServiceLocator
{
    /// <summary>
    /// Starts null and must be assigned before either lookup runs.
    /// </summary>
    public static IServiceProvider ServiceProvider { get; set; } = null!;

    public static T GetRequiredService<T>() where T : class
    {
        return ServiceProvider.GetRequiredService<T>();
    }

    public static T GetRequiredKeyedService<T>(string key) where T : class
    {
        return ServiceProvider.GetRequiredKeyedService<T>(key);
    }
}
