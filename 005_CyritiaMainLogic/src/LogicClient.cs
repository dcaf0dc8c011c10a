/*
 * Posts JSON requests to the completions service with a bearer token from the STS for the "ai"
 * scope. Both public calls fetch credentials, serialize a request and go through SendWithAuth.
 * That method fetches a token when none is held and sends, with one retry on an I/O or socket
 * failure. On a 401 or 403 it invalidates the provider's cached token, fetches a new one and sends
 * once more. The token sits in a field shared by all calls on the instance, which is registered as
 * a singleton, and non-success status codes become HttpRequestException carrying the status and
 * body.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Cyritia.Main.Logic.Models;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Logic
{
    public class LogicClient : ILogicClient
    {
        private readonly IStsTokenProvider _stsTokenProvider;
        private readonly IStsCredentialProvider _credentialProvider;
        private readonly HttpClient _client;
        private readonly string _baseUrl;
        private readonly string _scope;

        /// <summary>
        /// Replaced only when empty or after a 401 or 403 response.
        /// </summary>
        private string _token;

        public LogicClient(IStsTokenProvider stsTokenProvider, IStsCredentialProvider credentialProvider, string baseUrl = "https://completions.example")
        {
            _stsTokenProvider = stsTokenProvider;
            _credentialProvider = credentialProvider;
            _baseUrl = baseUrl;
            _scope = "ai";
            // One client per instance; the two-minute connection lifetime makes pooled connections
            // get re-established periodically, so DNS changes are picked up.
            _client = new HttpClient(new SocketsHttpHandler
            {
                PooledConnectionLifetime = TimeSpan.FromMinutes(2),
            });
        }

        public async Task<AiCompletionResponse> CompleteAsync(
            List<AiMessage> messages,
            string username,
            string model = null,
            int? maxTokens = null,
            List<AiTool> tools = null,
            string endpointSuffix = null,
            CancellationToken ct = default)
        {
            var credentials = _credentialProvider.GetCredentials()
                ?? throw new InvalidOperationException("No credentials available for Logic API");

            var request = new AiCompletionRequest
            {
                Messages = messages,
                Username = username,
                Model = model,
                MaxTokens = maxTokens,
                Tools = tools ?? new List<AiTool>()
            };

            // For example, endpointSuffix "order-intake" gives the base address plus
            // "/ai/completions/order-intake"; a leading slash on the suffix is stripped so the
            // path gets no double slash.
            var url = _baseUrl + "/ai/completions";
            if (!string.IsNullOrEmpty(endpointSuffix))
                url += "/" + endpointSuffix.TrimStart('/');

            var jsonBody = JsonSerializer.Serialize(request);

            var response = await SendWithAuth(HttpMethod.Post, url, jsonBody, credentials, ct);
            // The body is read before the status check so that the error message can include it.
            var responseBody = await response.Content.ReadAsStringAsync(ct);

            if (!response.IsSuccessStatusCode)
                throw new HttpRequestException($"Logic API returned {(int)response.StatusCode}: {responseBody}");

            // Case-insensitive matching lets response field names that differ only in case bind to
            // the model's properties.
            return JsonSerializer.Deserialize<AiCompletionResponse>(responseBody, new JsonSerializerOptions
            {
                PropertyNameCaseInsensitive = true
            });
        }

        public async Task UpdateTrainingDataEndResultAsync(int ATD_Id, string sessionId, string endResult, CancellationToken ct = default)
        {
            var credentials = _credentialProvider.GetCredentials()
                ?? throw new InvalidOperationException("No credentials available for Logic API");

            var request = new AiTrainingDataUpdateRequest
            {
                ATD_Id = ATD_Id,
                SessionId = sessionId ?? "",
                EndResult = endResult ?? ""
            };

            var jsonBody = JsonSerializer.Serialize(request);
            var response = await SendWithAuth(HttpMethod.Post, _baseUrl + "/ai/training-data/end-result", jsonBody, credentials, ct);

            if (!response.IsSuccessStatusCode)
            {
                var respBody = await response.Content.ReadAsStringAsync(ct);
                throw new HttpRequestException($"Logic API returned {(int)response.StatusCode}: {respBody}");
            }
        }

        private async Task<HttpResponseMessage> SendWithAuth(HttpMethod method, string url, string jsonBody,
            StsCredentials credentials, CancellationToken ct)
        {
            if (string.IsNullOrEmpty(_token))
            {
                _token = await _stsTokenProvider.GetTokenAsync(credentials.ClientId, credentials.ClientSecret, _scope, ct);
            }

            var response = await SendWithTransportRetry(method, url, jsonBody, ct);

            // Only one refresh is tried; a second 401 or 403 is returned to the caller, which
            // turns it into an exception.
            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
            {
                _stsTokenProvider.InvalidateToken(_scope);
                _token = await _stsTokenProvider.GetTokenAsync(credentials.ClientId, credentials.ClientSecret, _scope, ct);
                response = await SendWithTransportRetry(method, url, jsonBody, ct);
            }

            return response;
        }

        /// <summary>
        /// Retries exactly once, and only when an IOException or SocketException sits inside the
        /// HttpRequestException. A second failure, timeouts and cancellations propagate to the
        /// caller.
        /// </summary>
        private async Task<HttpResponseMessage> SendWithTransportRetry(HttpMethod method, string url, string jsonBody, CancellationToken ct)
        {
            try
            {
                return await SendWithToken(method, url, jsonBody, ct);
            }
            catch (HttpRequestException ex) when (ex.InnerException is System.IO.IOException or System.Net.Sockets.SocketException)
            {
                return await SendWithToken(method, url, jsonBody, ct);
            }
        }

        /// <summary>
        /// A new request message is built for each attempt, because an HttpRequestMessage cannot be
        /// sent twice. _token is read at send time, so the refreshed token is used after a 401 or
        /// 403.
        /// </summary>
        private async Task<HttpResponseMessage> SendWithToken(HttpMethod method, string url, string jsonBody, CancellationToken ct)
        {
            var request = new HttpRequestMessage(method, url);
            if (jsonBody != null)
                request.Content = new StringContent(jsonBody, Encoding.UTF8, "application/json");
            request.Headers.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Bearer", _token);

            return await _client.SendAsync(request, ct);
        }
    }
}
