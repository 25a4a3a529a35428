using Microsoft.AspNetCore.Http.Connections.Client;
using Microsoft.AspNetCore.SignalR.Client;

namespace Shared.Client.Network
{
    public partial class ApiClient
    {
        /// <summary>
        /// Token is read on each connect, so a token set after InitAsync is still sent.
        /// </summary>
        private void ConfigureHttpConnection(HttpConnectionOptions options)
        {
            options.AccessTokenProvider = () => Task.FromResult<string?>(Token);
        }

        /// <summary>
        /// Retries four times, further apart each time, then gives up; the connection then closes
        /// and raises Closed.
        /// </summary>
        private sealed class RetryPolicy : IRetryPolicy
        {
            private static readonly TimeSpan[] Delays =
            {
                TimeSpan.Zero, TimeSpan.FromSeconds(2), TimeSpan.FromSeconds(10), TimeSpan.FromSeconds(30)
            };

            public TimeSpan? NextRetryDelay(RetryContext retryContext)
                => retryContext.PreviousRetryCount < Delays.Length ? Delays[retryContext.PreviousRetryCount] : null;
        }
    }
}
