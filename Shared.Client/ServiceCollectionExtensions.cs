/*
 * Registers the client's services: logging, the API client, the entity event store and the hub
 * client, then by reflection the top-level classes whose name starts with Api in the namespace of
 * ApiUserService (except ApiBaseService), then printing and barcode services. Each reflected class
 * becomes one singleton, and its interfaces resolve to that same instance, so any state it holds
 * is shared across them.
 */
using System.Reflection;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Hubs;
using Shared.Client.Interfaces;
using Shared.Client.Lib;
using Shared.Client.Network;
using Shared.Client.Services;
using Shared.DI.Attributes;
using Shared.DI.Infrastructure;
using Shared.Events.Interfaces;
using Shared.Events.Services;
using Shared.Interfaces;

namespace Shared.Client;

public static class ServiceCollectionExtensions
{
    /// <summary>
    /// Composes the client. The app adds IMessageDialogService, IUIThreadHelper, IReportManager and
    /// IAppHelperService, builds the provider and sets ServiceLocator.ServiceProvider from it.
    /// </summary>
    public static IServiceCollection AddSharedClient(this IServiceCollection services)
    {
        services.AddLogging();
        services.AddSingleton<IApiClient, ApiClient>();
        services.AddSingleton<IEntityEventStore, EntityEventStore>();
        services.AddSingleton<IApiHubClient, BaseApiHubClient>();

        // Each Api* class once, reachable under every service interface it implements; a class
        // marked [Service(ServiceType.Api, ...)] also under ServiceKeys.Api.
        var apiServiceTypes = typeof(ApiClient).Assembly.GetTypes().Where(t =>
            t.IsClass && !t.IsNested && t.Namespace == typeof(ApiUserService).Namespace
            && t.Name.StartsWith("Api") && t != typeof(ApiBaseService));
        foreach (var type in apiServiceTypes)
        {
            services.AddSingleton(type);
            // The factory hands back the concrete singleton registered above instead of building a
            // new object, so the class and each of its interfaces share one instance; only
            // interfaces from these two namespaces are mapped.
            foreach (var serviceInterface in type.GetInterfaces().Where(i => i.Namespace is "Shared.Interfaces" or "Reporting.Interfaces"))
                services.AddSingleton(serviceInterface, provider => provider.GetRequiredService(type));
            // Only attributes whose ServiceType is Api are used, keyed by ServiceKeys.Api under
            // the attribute's InterfaceType; other kinds are skipped.
            foreach (var attribute in type.GetCustomAttributes<ServiceAttribute>().Where(a => a.ServiceType == ServiceType.Api))
                services.AddKeyedSingleton(attribute.InterfaceType, ServiceKeys.Api, (provider, _) => provider.GetRequiredService(type));
        }

        services.AddSingleton<DocumentPrintingService>();
        services.AddSingleton<ProductPrintingService>();
        services.AddSingleton<IGS1Encoder, WinGs1Enconder>();
        services.AddSingleton<BarcodeProcessor>();
        return services;
    }
}
