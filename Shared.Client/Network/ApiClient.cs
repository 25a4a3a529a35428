/*
 * Wraps a SignalR hub connection to a server. InitAsync must run before the connect, disconnect
 * and try-connect methods, which throw InvalidOperationException until it has built the
 * connection. InitAsync also registers the methods the server may call and gives back a typed
 * server proxy as Hub. Start, stop, close and the automatic reconnect steps all go through
 * RaiseConnectedAsync or RaiseDisconnectedAsync, so subscribers get one pair of async events.
 * StartReconnectionTask starts a background loop that calls TryConnectAsync every ten seconds
 * until the connection is up or its token is cancelled.
 */
using System.Threading;
using Microsoft.AspNetCore.SignalR.Client;
using Microsoft.Extensions.DependencyInjection;
using Shared.Client.Interfaces;
using Shared.Client.Proxies;
using Shared.DI.Infrastructure;
using Shared.Interfaces;

namespace Shared.Client.Network
{
    public partial class ApiClient : IApiClient
    {
        private HubConnection? _connection;
        private string domain;
        /// <summary>
        /// Each StartReconnectionTask call disposes this source and replaces it, so every
        /// background loop gets its own token.
        /// </summary>
        private CancellationTokenSource _cts = new CancellationTokenSource();
        private readonly object _lock = new object();
        /// <summary>
        /// Set under the lock when a loop starts and cleared when that loop leaves its while.
        /// </summary>
        private bool _isReconnecting = false;
        private string token;
        private int port;
        private Guid? terminalId;
        private IApiHub? hub;
        private Func<Task>? connected;
        private Func<Task>? disconnected;
        public string Token { get => token; set => token = value; }
        public string Domain { get => domain; private set => domain = value; }
        public int Port { get => port; private set => port = value; }
        public Guid? TerminalId { get => terminalId; private set => terminalId = value; }
        public event Func<Task>? Connected
        {
            add
            {
                // A handler already in the invocation list is not added again, so subscribing the
                // same delegate twice still runs it once per raise.
                if (connected == null || !connected.GetInvocationList().Contains(value))
                {
                    connected += value;
                }
            }
            remove
            {
                connected -= value;
            }
        }
        public event Func<Task>? Disconnected
        {
            add
            {
                if (disconnected == null || !disconnected.GetInvocationList().Contains(value))
                {
                    disconnected += value;
                }
            }
            remove
            {
                disconnected -= value;
            }
        }
        public IApiHub? Hub { get => hub; private set => hub = value; }
        /// <summary>
        /// This is false before InitAsync, because the null-conditional access yields null and null
        /// does not equal Connected.
        /// </summary>
        public bool IsConnected => _connection?.State == HubConnectionState.Connected;

        public void StartReconnectionTask()
        {
            if (_isReconnecting)
            {
                //Dont start a new task if we are already reconnecting
                return;
            }

            lock (_lock)
            {
                //Dispose the previous cancellation source
                _cts.Dispose();
                _cts = new CancellationTokenSource();
                _isReconnecting = true;
                //Start the reconnection task
                _ = ReconnectInBackground(_cts.Token);
            }
        }

        public async Task InitAsync(string domain, int port, Guid? terminalId = null)
        {
            this.Domain = domain;
            this.Port = port;
            this.TerminalId = terminalId;

            var uriBuilder = new UriBuilder("http", domain, port, "apiHub");
            var query = System.Web.HttpUtility.ParseQueryString(uriBuilder.Query);
            query["TerminalId"] = terminalId?.ToString() ?? "";
            uriBuilder.Query = query.ToString();

            string hubUrl = uriBuilder.ToString();

            _connection = new HubConnectionBuilder()
            .WithUrl(hubUrl, ConfigureHttpConnection)
            .AddJsonProtocol(options =>
            {
                // Apply the same options as your Web API
                options.PayloadSerializerOptions.AddEntityConverters();
            })
            .WithAutomaticReconnect(new RetryPolicy())
            .Build();

            _connection.Closed += async (ex) =>
            {
                await RaiseDisconnectedAsync();
            };
            // An automatic reconnect attempt reports Disconnected, and a successful one reports
            // Connected, so subscribers see the link drop before the retries begin.
            _connection.Reconnecting += async (ex) =>
            {
                await RaiseDisconnectedAsync();
            };
            _connection.Reconnected += async (newId) =>
            {
                await RaiseConnectedAsync();
            };
            // Hub calls on the server through this typed proxy.
            Hub = _connection.ServerProxy<IApiHub>();

            //Register methods that the server can call
            IApiHubClient hubClient = ServiceLocator.GetRequiredService<IApiHubClient>();
            _connection.ClientRegistration<IApiHubClientAutoGen>(hubClient);

            // Update our method if needed
            _connection.Remove("Terminal_PrintPalletLabelsAsync");
            _connection.On<Guid, string, string, int, List<string>, bool>(
            "Terminal_PrintPalletLabelsAsync",
            hubClient.Terminal_PrintPalletLabelsAsync);

            _connection.Remove("Terminal_PrintDocumentAsync");
            _connection.On<Guid, string, string, int, bool>(
            "Terminal_PrintDocumentAsync",
            hubClient.Terminal_PrintDocumentAsync);

            // There is nothing else to await here, and this keeps the async signature.
            await Task.CompletedTask;
        }

        public async Task RaiseDisconnectedAsync()
        {
            if (disconnected is not null)
            {
                // Every handler is started and then all are awaited together, so one slow handler
                // does not delay the others.
                await Task.WhenAll(disconnected.GetInvocationList().Cast<Func<Task>>().Select(handle => handle()).ToArray());
            }
        }

        public async Task RaiseConnectedAsync()
        {
            if (connected is not null)
            {
                await Task.WhenAll(connected.GetInvocationList().Cast<Func<Task>>().Select(handle => handle()).ToArray());
            }
        }

        public async Task ConnectAsync()
        {
            if (_connection == null) throw new InvalidOperationException("Not initialized");
            await _connection.StartAsync();
            // Connected is raised only after StartAsync succeeds. If StartAsync throws, the
            // exception reaches the caller and no event is raised.
            await RaiseConnectedAsync();
        }

        public async Task DisconnectAsync()
        {
            if (_connection == null) throw new InvalidOperationException("Not initialized");
            // StopAsync also fires the connection's Closed event, whose handler calls
            // RaiseDisconnectedAsync as well.
            await _connection.StopAsync();
            await RaiseDisconnectedAsync();
        }

        public async Task ReconnectAsync()
        {
            await DisconnectAsync();
            await ConnectAsync();
        }

        private async Task ReconnectInBackground(CancellationToken cancellationToken = default)
        {
            // IsConnected is checked on each pass, so a connection that the automatic reconnect
            // restores also ends this loop.
            while (!cancellationToken.IsCancellationRequested && !IsConnected)
            {
                bool success = await TryConnectAsync();

                if (!success)
                {
                    // Wait 10 seconds before the next attempt
                    await Task.Delay(10000, cancellationToken);
                }
            }
            _isReconnecting = false;
        }

        public async Task<bool> TryConnectAsync()
        {
            // This check is outside the try, so an uninitialized client throws to the caller
            // instead of returning false.
            if (_connection == null) throw new InvalidOperationException("Not initialized");

            try
            {
                await ConnectAsync();
                return true;
            }
            catch (Exception)
            {
                // Any failure, whether from StartAsync or from a Connected handler, becomes false.
                return false;
            }
        }
    }
}
