/*
 * RestApiClient keeps an HttpClient in a private readonly field.
 */
using System.Net.Http;

namespace Shared.Client.Network;

public class RestApiClient
{
    private readonly HttpClient _httpClient;
}
