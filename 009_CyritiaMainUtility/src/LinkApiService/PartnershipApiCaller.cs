/*
 * Calls the Partnerships controller of the link API through an HttpClient that each instance owns
 * and releases in Dispose. Each verb method builds the endpoint path, sends through
 * SendRequestToApi, and deserializes a successful body through HandleResponse. The bearer token
 * lives in the client's default headers, so it applies to every later request of that instance.
 */
using System.Net;
using System.Net.Http.Headers;

namespace Cyritia.Main.Utility.LinkApiService;

public class PartnershipApiCaller : LinkApiCallerBase, IDisposable
{
    private readonly HttpClient _httpClient;
    private readonly string _apiKey;

    private const string _api = "Partnerships";

    public PartnershipApiCaller(string apiKey) : base(_api)
    {
        _httpClient = new HttpClient
        {
            BaseAddress = new Uri("https://linkapi.example/api/")
        };
        _apiKey = apiKey;
    }

    public async Task<T?> PostToApi<T>(StringContent content, string requestUri)
    {
        var uri = SetApiRequestUri(requestUri);
        using var response = await SendRequestToApi<T?>(() => _httpClient.PostAsync(uri, content));
        return await HandleResponse<T>(response);
    }

    public async Task<T?> GetFromApi<T>(string? query, string requestUri)
    {
        var url = SetApiRequestUri(requestUri);
        var uri = string.IsNullOrEmpty(query) ? url : $"{url}/{query}";
        using var response = await SendRequestToApi<T>(() => _httpClient.GetAsync(uri));
        return await HandleResponse<T>(response);
    }

    public async Task<T?> PutToApi<T>(StringContent content, string requestUri)
    {
        var uri = SetApiRequestUri(requestUri);
        using var response = await SendRequestToApi<T>(() => _httpClient.PutAsync(uri, content));
        return await HandleResponse<T>(response);
    }

    public async Task<T?> DeleteFromApi<T>(string query, string requestUri)
    {
        var url = SetApiRequestUri(requestUri);
        var uri = $"{url}/{query}";
        using var response = await SendRequestToApi<T>(() => _httpClient.DeleteAsync(uri));
        return await HandleResponse<T>(response);
    }

    public void Dispose()
    {
        _httpClient.Dispose();
    }

    private async Task<HttpResponseMessage> SendRequestToApi<T>(Func<Task<HttpResponseMessage>> requestAsync)
    {
        // The delegate starts a new HTTP call each time it is invoked, so the 401 branch below
        // sends one fresh request. A second 401 is returned as is and then deserializes to
        // default.
        var response = await requestAsync();

        if (response.StatusCode == HttpStatusCode.Unauthorized)
        {
            response.Dispose();
            await CheckToken();
            response = await requestAsync();
        }

        return response;
    }

    private async Task CheckToken()
    {
        // The API key header is added only for the authentication call and removed afterwards, so
        // ordinary requests carry just the bearer token.
        _httpClient.DefaultRequestHeaders.Add("x-api-key", _apiKey);
        using (HttpResponseMessage response =
               await _httpClient.PostAsync("Authentication/Authenticate", null))
        {
            if (response.IsSuccessStatusCode)
            {
                string responseContent = await response.Content.ReadAsStringAsync();
                // An empty response body gives an empty bearer value. A failed authentication
                // keeps whatever Authorization header was already set.
                string token = "";
                if (!String.IsNullOrEmpty(responseContent))
                {
                    token = responseContent;
                }

                _httpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", token);
            }
        }

        _httpClient.DefaultRequestHeaders.Remove("x-api-key");
    }
}
