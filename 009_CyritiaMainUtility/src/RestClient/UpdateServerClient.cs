/*
 * Posts JSON requests to the update server and reads typed replies, authenticating only when the
 * server demands it. A request first goes out with whatever Authorization header the instance's
 * HttpClient already holds. On 401, the API key is exchanged for a token at Token/Authenticate,
 * stored as a Bearer header, and the request is retried once. Every failure ends as default(R)
 * rather than an exception.
 */
using System.Net.Http.Headers;

namespace Cyritia.Main.Utility.RestClient
{
    public class UpdateServerClient
    {
        /// <summary>
        /// Each instance owns its client. The Bearer header set by CheckToken lives in
        /// DefaultRequestHeaders, so it applies to every later request from this instance.
        /// </summary>
        private readonly HttpClient _client = new();
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly string _baseUrl;
        private readonly string _apiKey;

        public string Token { get; set; }


        /// <summary>
        /// The baseUrl argument is not used; requests always go to the fixed address below. The
        /// default timeout is 10 minutes.
        /// </summary>
        /// <summary>
        /// Without a logger failures are returned as default and not logged.
        /// </summary>
        public UpdateServerClient(string baseUrl, string apiKey) : this(null, baseUrl, apiKey)
        {
        }

        /// <summary>
        /// HttpClient.Timeout throws ArgumentOutOfRangeException for a zero or negative timeOut,
        /// other than Timeout.InfiniteTimeSpan.
        /// </summary>
        public UpdateServerClient(ICyritiaLogger cyritiaLogger, string baseUrl, string apiKey, TimeSpan? timeOut = null)
        {
            _cyritiaLogger = cyritiaLogger;
            _baseUrl = "https://update.vendor.example";
            _apiKey = apiKey;

            if (timeOut.HasValue)
            {
                _client.Timeout = timeOut.Value;
            }
            else
            {
                _client.Timeout = TimeSpan.FromMinutes(10);
            }
        }

        /// <summary>
        /// Inserts one slash when the base has no trailing slash. A subPath that itself starts with
        /// a slash would therefore produce a double slash.
        /// </summary>
        private string GetUrl(string subPath)
        {
            if (_baseUrl.EndsWith('/'))
            {
                return $"{_baseUrl}{subPath}";
            }
            else
            {
                return $"{_baseUrl}/{subPath}";
            }
        }

        /// <summary>
        /// HttpClient reports a timeout as TaskCanceledException, which is logged only as a
        /// warning; other exceptions are logged as errors. Both return default, as a non-success
        /// status does, so callers cannot tell a failure from an empty reply.
        /// </summary>
        protected async Task<R> SendRequest<R>(string urlPostFix, object param)
        {
            try
            {
                var url = GetUrl(urlPostFix);
                using HttpResponseMessage response = await _client.PostAsJsonAsync(url, param);
                if (response.StatusCode == System.Net.HttpStatusCode.Unauthorized)
                {
                    await CheckToken(_apiKey);
                    using HttpResponseMessage response2 = await _client.PostAsJsonAsync(url, param);
                    // The retry is not checked for 401 again, so a second rejection also returns
                    // default.
                    return await ReadResponse<R>(response2);
                }
                else
                {
                    return await ReadResponse<R>(response);
                }
            }
            catch (TaskCanceledException)
            {
                _cyritiaLogger?.LogWarning($"TaskCanceledException");
                return default;
            }
            catch (Exception e)
            {
                _cyritiaLogger?.LogError(e, "");
                return default;
            }
        }

        private async Task CheckToken(string apiKey)
        {
            Token = await GetToken(apiKey);
            _client.DefaultRequestHeaders.Authorization =
                new AuthenticationHeaderValue("Bearer", Token);
        }

        /// <summary>
        /// The whole response body is taken as the token. A failed status gives an empty token, and
        /// the retry is still sent with it.
        /// </summary>
        private async Task<string> GetToken(string apiKey)
        {
            var url = GetUrl("Token/Authenticate");
            AccessKey accessKey = new AccessKey() { Key = apiKey };
            using HttpResponseMessage response = await _client.PostAsJsonAsync(url, accessKey);

            if (response.IsSuccessStatusCode)
            {
                var result = await response.Content.ReadAsStringAsync();
                return result == null ? "" : result;
            }

            return "";
        }

        internal static async Task<R> ReadResponse<R>(HttpResponseMessage response)
        {
            if (response.IsSuccessStatusCode)
            {
                // A string cannot be cast straight to the generic R, so the text passes through
                // Convert.ChangeType as object. Other types are deserialized from the body with
                // ReadAsAsync.
                if (typeof(R) == typeof(string))
                {
                    var rString = await response.Content.ReadAsStringAsync();
                    return (R)Convert.ChangeType(rString, typeof(R));
                }
                else
                {
                    return await response.Content.ReadAsAsync<R>();
                }
            }

            return default;
        }
    }
}
