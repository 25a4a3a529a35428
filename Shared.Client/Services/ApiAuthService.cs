/*
 * Handles login by username and password or by PIN code. Each call is forwarded to the hub of the
 * injected API client, and the hub's nullable user-and-error pair is returned unchanged.
 */
using Shared.Interfaces;

using System;

using Shared.Client.Interfaces;
using Shared.Data.Entities;
using System.Threading.Tasks;

namespace Shared.Client.Services
{
    public class ApiAuthService : IAuthService
    {
        private readonly IApiClient _apiClient;

        public ApiAuthService(IApiClient apiClient)
        {
            _apiClient = apiClient;
        }

        /// <summary>
        /// The username and password are passed to the hub as given, with no checks here.
        /// </summary>
        public async Task<(User user, string lastError)?> Login(string username, string password)
            => await _apiClient.Hub.Auth_Login(username, password);

        public async Task<(User user, string lastError)?> LoginWithPinCode(string pinCode)
            => await _apiClient.Hub.Auth_LoginWithPinCode(pinCode);

    }
}
