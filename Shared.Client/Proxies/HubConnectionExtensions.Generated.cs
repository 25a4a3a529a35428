/*
 * Extension methods on a SignalR HubConnection give typed hub access: ClientRegistration<T> hands
 * an IApiHubClientAutoGen provider to a register helper and wraps what it returns in a disposable,
 * and ServerProxy<T> wraps the connection in a GeneratedIApiHub. Each method accepts only its one
 * exact interface as T, and any other T throws ArgumentException. Disposing the registration
 * disposes every handle it holds.
 */
#nullable enable
namespace Shared.Client.Proxies
{
    using System;
    using Microsoft.AspNetCore.SignalR.Client;
    using Shared.Interfaces;

    public static partial class HubConnectionExtensions
    {
        [HubClientProxy]
        public static IDisposable ClientRegistration<T>(this HubConnection connection, T provider)
        {
            if (provider == null)
                throw new ArgumentNullException(nameof(provider));

            // The check compares the type argument itself, so passing a concrete class as T fails
            // even when it implements the interface; the cast goes through object because a
            // generic T cannot be cast directly.
            if (typeof(T) == typeof(global::Shared.Interfaces.IApiHubClientAutoGen))
                return new CallbackProviderRegistration(RegisterSharedInterfacesIApiHubClientAutoGen(connection, (global::Shared.Interfaces.IApiHubClientAutoGen)(object)provider));
            throw new ArgumentException("T");
        }

        private sealed partial class CallbackProviderRegistration : IDisposable
        {
            private IDisposable[]? registrations;

            public void Dispose()
            {
                // Dispose sets the array to null below, so a second call returns here and does
                // nothing.
                if (registrations == null)
                {
                    return;
                }

                // The list is created only on the first failure, so one failing handle does not
                // stop the rest from being disposed.
                System.Collections.Generic.List<Exception>? exceptions = null;
                foreach (var registration in registrations)
                {
                    try
                    {
                        registration.Dispose();
                    }
                    catch (Exception ex)
                    {
                        exceptions ??= new System.Collections.Generic.List<Exception>();
                        exceptions.Add(ex);
                    }
                }

                // Cleared before throwing, so a retry after the AggregateException does not
                // dispose the handles again.
                registrations = null!;
                if (exceptions != null)
                {
                    throw new System.AggregateException(exceptions);
                }
            }
        }

        [HubServerProxy]
        public static T ServerProxy<T>(this HubConnection connection)
        {
            if (typeof(T) == typeof(global::Shared.Interfaces.IApiHub))
                return (T)(object)new GeneratedIApiHub(connection);
            throw new ArgumentException("T");
        }

        private sealed partial class GeneratedIApiHub : global::Shared.Interfaces.IApiHub
        {
            private readonly HubConnection connection;
        }
    }
}
#nullable restore
