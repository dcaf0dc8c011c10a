/*
 * Sends authenticated JSON requests to the EdiMessage controller of the link API through one
 * HttpClient shared by all instances. Each public verb method builds the endpoint path and passes
 * a request-building delegate to SendRequestToApi, which returns the deserialized body together
 * with the response. Bearer tokens are kept in a static dictionary keyed by office id, so all
 * instances for the same office share one token. A missing token is sent as an empty bearer value.
 * On a 401, a new token is fetched with the API key and the request is rebuilt and sent once more.
 */
using System.Collections.Concurrent;
using System.Net;
using System.Net.Http.Headers;
using System.Text.Json;

namespace Cyritia.Main.Utility.LinkApiService;

public class EdiApiCaller : LinkApiCallerBase, IEdiApiCaller
{
    /// <summary>
    /// Lazy creates the client once, on the first use of Client, and every instance and thread then
    /// reuses it.
    /// </summary>
    private static readonly Lazy<HttpClient> _httpClient = new(CreateClient);
    public static HttpClient Client => _httpClient.Value;

    private static readonly ConcurrentDictionary<int, string> _tokens = new();
    private readonly string _apiKey;
    private readonly int _OFF_Id;

    private const string _api = "EdiMessage";

    private static HttpClient CreateClient()
    {
        var handler = new SocketsHttpHandler { PooledConnectionLifetime = TimeSpan.FromMinutes(20) };
        var client = new HttpClient(handler)
        {
            Timeout = TimeSpan.FromMinutes(20),
            BaseAddress = new Uri("https://linkapi.example/api/")
        };
        return client;
    }

    public EdiApiCaller(string apiKey, int OFF_Id) : base(_api)
    {
        _apiKey = apiKey;
        _OFF_Id = OFF_Id;
    }

    public async Task<(T? data, HttpResponseMessage? response)> PostToApi<T>(StringContent content, string requestUri)
    {
        var uri = SetApiRequestUri(requestUri);
        var result = await SendRequestToApi<T?>(() => new HttpRequestMessage(HttpMethod.Post, uri)
        {
            Content = content
        });
        return result;
    }

    public async Task<(T? data, HttpResponseMessage? response)> GetFromApi<T>(string? query, string requestUri)
    {
        var url = SetApiRequestUri(requestUri);
        // A null or empty query leaves the URI unchanged. Otherwise the query is appended as one
        // more path segment, so endpoint X with query 5 becomes EdiMessage/X/5.
        var uri = string.IsNullOrEmpty(query) ? url : $"{url}/{query}";
        return await SendRequestToApi<T>(() => new HttpRequestMessage(HttpMethod.Get, uri));
    }

    public async Task<(T? data, HttpResponseMessage? response)> PutToApi<T>(StringContent content, string requestUri)
    {
        var uri = SetApiRequestUri(requestUri);
        var result = await SendRequestToApi<T>(() => new HttpRequestMessage(HttpMethod.Put, uri)
        {
            Content = content
        });
        return result;
    }

    private async Task<(T? data, HttpResponseMessage response)> SendRequestToApi<T>(
        Func<HttpRequestMessage> requestFactory)
    {
        var token = (_tokens.TryGetValue(_OFF_Id, out var t) ? t : "");

        using var request = requestFactory();
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);

        using var response = await Client.SendAsync(request);

        // 401 → token issue
        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            // The factory is called again in HandleAuthorizeAsync because a request message that
            // has already been sent cannot be sent a second time.
            return await HandleAuthorizeAsync<T>(requestFactory);
        }

        return await HandleResponseAsync<T>(response);
    }

    /// <summary>
    /// A second 401 is not retried. It goes to HandleResponseAsync, where the data comes back as
    /// default.
    /// </summary>
    private async Task<(T? data, HttpResponseMessage response)> HandleAuthorizeAsync<T>(Func<HttpRequestMessage> requestFactory)
    {
        await CheckToken();
        var token = (_tokens.TryGetValue(_OFF_Id, out var t) ? t : "");
        using var request = requestFactory();
        request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);

        using var response = await Client.SendAsync(request);

        return await HandleResponseAsync<T>(response);
    }

    private async Task<(T? data, HttpResponseMessage response)> HandleResponseAsync<T>(HttpResponseMessage response)
    {
        T? data = await HandleResponse<T>(response);

        return (data, response);
    }

    private async Task CheckToken()
    {
        var request = new HttpRequestMessage(HttpMethod.Post, "Authentication/Authenticate");
        request.Headers.Add("x-api-key", _apiKey);

        using var response = await Client.SendAsync(request);

        if (response.IsSuccessStatusCode)
        {
            var token = await response.Content.ReadAsStringAsync();

            // TryAdd fails when the office already has a token, and the indexer then overwrites
            // it. A failed authentication leaves any earlier token in place.
            if (!_tokens.TryAdd(_OFF_Id, token))
            {
                _tokens[_OFF_Id] = token;
            }
        }
    }

    /// <summary>
    /// Checks reachability with a synchronous GET that carries no token. On a non-success status it
    /// returns the body, or the reason phrase when the body is blank. Any exception is returned as
    /// its message.
    /// </summary>
    public (bool, string) CheckConnection()
    {
        try
        {
            var request = new HttpRequestMessage(HttpMethod.Get, "TestConnection");

            using var response = Client.Send(request);
            if (response.IsSuccessStatusCode)
            {
                return (true, "");
            }
            else
            {
                string errorMessage = response.Content.ReadAsStringAsync().ConfigureAwait(false).GetAwaiter().GetResult();

                return (false, string.IsNullOrWhiteSpace(errorMessage) ? response.ReasonPhrase! : errorMessage);
            }
        }
        catch (Exception e)
        {
            return (false, e.Message);
        }
    }
}
