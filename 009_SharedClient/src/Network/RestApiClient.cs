using System.Net.Http;
using System.Net.Http.Json;
using System.Text.Json;
using System.Text.Json.Serialization;

namespace Shared.Client.Network;

public class RestApiClient
{
    /// <summary>
    /// Holds the HTTP client used by this API client.
    /// </summary>
    private readonly HttpClient _httpClient;
}
