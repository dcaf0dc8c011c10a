/*
 * Sends JSON POST requests to a routing web service and returns a tuple of the deserialized result
 * and an error text, which is empty on success. Callers create the sender through the factory, may
 * set a custom URL or token, and then call Init, which builds the shared HttpClient and sets a
 * Basic header for hosts that do not use bearer auth. SendRequest builds the URL with GetUrl and
 * passes bearer hosts to SendRequestWithBearer, which gets a scoped token from the STS provider
 * and retries once on 401 or 403. Both paths log timing and bodies when geo-service logging is on.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using System.Net.Http.Headers;
using System.Net.Http;
using System.Net;
using Cyritia.Main.Utility;

namespace Cyritia.Main.GisProvider.Provider.MapNGuide
{
    public class HttpClientRequestSender : IRequestSender
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IStsTokenProvider _stsTokenProvider;
        private readonly IStsCredentialProvider _credentialProvider;

        /// <summary>
        /// Static, so setting it affects every sender in the process; Init and GetUrl read it, but
        /// UsesBearerAuth does not.
        /// </summary>
        public static String TestBaseUrl { get; set; }

        /// <summary>
        /// Created in Init; SendRequest and SetTimeout assume Init has already run.
        /// </summary>
        HttpClient _client;
        string _customUrl = null;
        string _customToken = null;
        const string DefaultBaseUrl = "https://routing.example/services/rs/";

        /// <summary>
        /// True when the effective URL contains the default host. With no custom URL it checks
        /// DefaultBaseUrl and so is true; a custom URL without that host makes it false.
        /// TestBaseUrl plays no part here.
        /// </summary>
        bool UsesBearerAuth
        {
            get
            {
                var url = String.IsNullOrEmpty(_customUrl) ? DefaultBaseUrl : _customUrl;
                return url.Contains("routing.example", StringComparison.OrdinalIgnoreCase);
            }
        }

        /// <summary>
        /// Call this after SetCustomUrl and SetCustomToken, because the auth mode and the Basic
        /// header value are fixed here from their current values; later setter calls do not change
        /// the header.
        /// </summary>
        public void Init()
        {
            _client = new HttpClient(new HttpClientHandler
            {
                AutomaticDecompression = System.Net.DecompressionMethods.GZip | System.Net.DecompressionMethods.Deflate | System.Net.DecompressionMethods.Brotli
            });
            // Bearer hosts get their Authorization header per request in SendRequestWithBearer
            // instead.
            if (!UsesBearerAuth)
            {
                string authValue = GetAuthString();
                _client.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Basic", authValue);
            }
            _client.DefaultRequestHeaders.AcceptCharset.Add(new StringWithQualityHeaderValue("utf-8"));
            _client.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
            if (!String.IsNullOrEmpty(TestBaseUrl))
            {
                _client.DefaultRequestHeaders.Add("test", "true");
            }
        }

        /// <summary>
        /// Returns Base64 of the UTF-8 text "xtok:" plus the token, preferring the custom token
        /// over Credentials.APIToken; for token abc the result is eHRvazphYmM=.
        /// </summary>
        string GetAuthString()
        {
            var authValue = string.Empty;
            if (!string.IsNullOrEmpty(_customToken))
            {
                authValue = "xtok:" + _customToken;
            }
            else
            {
                authValue = "xtok:" + Credentials.APIToken;
            }
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(authValue));
        }

        /// <summary>
        /// Does not throw for request failures. Any exception, including one from the bearer path,
        /// is logged and returned as (default, message); a non-success status returns (default,
        /// response body).
        /// </summary>
        public async Task<Tuple<R, string>> SendRequest<R>(String service, String operation, HttpContent param)
        {
            try
            {
                var url = GetUrl(service, operation);
                if (UsesBearerAuth)
                {
                    return await SendRequestWithBearer<R>(url, param);
                }
                var t1 = Environment.TickCount;
                using (var response = await _client.PostAsync(url, param))
                {
                    // Duration is the TickCount difference in milliseconds from before the POST to
                    // after the response, and Size adds the request and reply lengths.
                    if (Logging.LogGeoService)
                    {
                        var t2 = Environment.TickCount;
                        var input = await param.ReadAsStringAsync();
                        var result = response.Content.ReadAsStringAsync().Result;

                        Logging.AddGeoServiceLog(new GeoServiceLogInformation()
                        {
                            Path = url,
                            Input = input,
                            Result = result,
                            Size = input.Length + result.Length,
                            HttpStatusCode = (int?)response.StatusCode,
                            Duration = Math.Abs(t2 - t1)
                        });
                    }

                    // The body read for logging can be read again here because PostAsync buffers
                    // the response content.
                    if (response.IsSuccessStatusCode)
                    {
                        var returnmsg = await response.Content.ReadAsAsync<R>();
                        return Tuple.Create<R, string>(returnmsg, "");
                    }
                    else
                    {
                        var msg = response.Content.ReadAsStringAsync().Result;
                        return Tuple.Create<R, string>(default(R), msg);
                    }
                }
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return Tuple.Create<R, string>(default(R), e.Message);
            }
        }

        /// <summary>
        /// Returns an error text without sending anything when there are no credentials or no token
        /// can be obtained.
        /// </summary>
        private async Task<Tuple<R, string>> SendRequestWithBearer<R>(string url, HttpContent param)
        {
            var credentials = _credentialProvider.GetCredentials();
            if (credentials == null)
            {
                return Tuple.Create<R, string>(default(R), "No credentials available for routing proxy");
            }

            // The scope follows the URL: a URL containing XTourMulti, such as
            // .../XTourMulti/calculate/, asks for multirouting, and every other URL asks for
            // routing.
            var scope = url.Contains("XTourMulti") ? "multirouting" : "routing";
            string bearerToken;
            try
            {
                bearerToken = await _stsTokenProvider.GetTokenAsync(
                    credentials.ClientId, credentials.ClientSecret, scope);
            }
            catch (Exception e)
            {
                _cyritiaLogger.LogError(e, "");
                return Tuple.Create<R, string>(default(R), "Failed to obtain bearer token: " + e.Message);
            }

            if (string.IsNullOrEmpty(bearerToken))
            {
                return Tuple.Create<R, string>(default(R), "Failed to obtain bearer token");
            }

            // Wraps param in a new request message for each attempt. Clearing Content before
            // Dispose keeps the message from disposing param, so the same content can be sent
            // again on retry and read for logging afterwards.
            async Task<HttpResponseMessage> DoPost(string bearerToken)
            {
                var msg = new HttpRequestMessage(HttpMethod.Post, url)
                {
                    Content = param
                };
                msg.Headers.Authorization = new AuthenticationHeaderValue("Bearer", bearerToken);
                try
                {
                    return await _client.SendAsync(msg);
                }
                finally
                {
                    msg.Content = null;
                    msg.Dispose();
                }
            }

            // t1 is taken before the first attempt, so a logged Duration also covers the token
            // refresh and the second POST when a retry happens.
            var t1 = Environment.TickCount;
            var response = await DoPost(bearerToken);

            // On 401 or 403 the cached token for this scope is discarded and a new one is fetched.
            // The second response is used whatever its status, so there is at most one retry.
            if (response.StatusCode == HttpStatusCode.Unauthorized || response.StatusCode == HttpStatusCode.Forbidden)
            {
                response.Dispose();
                _stsTokenProvider.InvalidateToken(scope);

                try
                {
                    bearerToken = await _stsTokenProvider.GetTokenAsync(
                        credentials.ClientId, credentials.ClientSecret, scope);
                }
                catch (Exception e)
                {
                    _cyritiaLogger.LogError(e, "");
                    return Tuple.Create<R, string>(default(R), "Failed to obtain bearer token on retry: " + e.Message);
                }

                if (string.IsNullOrEmpty(bearerToken))
                {
                    return Tuple.Create<R, string>(default(R), "Failed to obtain bearer token on retry");
                }

                response = await DoPost(bearerToken);
            }

            using (response)
            {
                if (Logging.LogGeoService)
                {
                    var t2 = Environment.TickCount;
                    var input = await param.ReadAsStringAsync();
                    var result = await response.Content.ReadAsStringAsync();

                    Logging.AddGeoServiceLog(new GeoServiceLogInformation()
                    {
                        Path = url,
                        Input = input,
                        Result = result,
                        Size = input.Length + result.Length,
                        Duration = Math.Abs(t2 - t1),
                        HttpStatusCode = (int?)response.StatusCode
                    });
                }

                if (response.IsSuccessStatusCode)
                {
                    var returnmsg = await response.Content.ReadAsAsync<R>();
                    return Tuple.Create<R, string>(returnmsg, "");
                }
                else
                {
                    var msg = await response.Content.ReadAsStringAsync();
                    return Tuple.Create<R, string>(default(R), msg);
                }
            }
        }

        /// <summary>
        /// Applies to every later request on this client; Init must have run first.
        /// </summary>
        public void SetTimeout(int seconds)
        {
            _client.Timeout = TimeSpan.FromSeconds(seconds);
        }

        public string GetUrl(string service, string operation)
        {
            service = service.Replace("/", "");
            operation = operation.Replace("/", "");

            var baseUrl = DefaultBaseUrl;
            if (!String.IsNullOrEmpty(TestBaseUrl))
            {
                baseUrl = TestBaseUrl;
            }
            if (!String.IsNullOrEmpty(_customUrl))
            {
                baseUrl = _customUrl;
            }
            if (!baseUrl.EndsWith('/'))
            {
                baseUrl += "/";
            }
            // Because slashes were stripped above, these checks always append one, so the URL
            // always ends with a slash.
            if (!service.EndsWith('/'))
            {
                service += "/";
            }
            if (!operation.EndsWith('/'))
            {
                operation += "/";
            }
            return baseUrl + service + operation;
        }

        /// <summary>
        /// A URL without the default host switches the sender to Basic auth; null or empty falls
        /// back to TestBaseUrl or the default.
        /// </summary>
        public void SetCustomUrl(string customUrl)
        {
            _customUrl = customUrl;
        }

        /// <summary>
        /// Used only for Basic auth, and only if set before Init.
        /// </summary>
        public void SetCustomToken(string customToken)
        {
            _customToken = customToken;
        }

        public HttpClientRequestSender(ICyritiaLogger cyritiaLogger, IStsTokenProvider stsTokenProvider, IStsCredentialProvider credentialProvider)
        {
            _cyritiaLogger = cyritiaLogger;
            _stsTokenProvider = stsTokenProvider;
            _credentialProvider = credentialProvider;
        }
    }

    /// <summary>
    /// Holds the shared dependencies and returns a new, uninitialised sender from each Create call;
    /// the caller must still call Init.
    /// </summary>
    public class HttpClientRequestSenderFactory : IHttpClientRequestSenderFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly IStsTokenProvider _stsTokenProvider;
        private readonly IStsCredentialProvider _credentialProvider;

        public HttpClientRequestSenderFactory(ICyritiaLogger cyritiaLogger, IStsTokenProvider stsTokenProvider, IStsCredentialProvider credentialProvider)
        {
            _cyritiaLogger = cyritiaLogger;
            _stsTokenProvider = stsTokenProvider;
            _credentialProvider = credentialProvider;
        }

        public HttpClientRequestSender Create()
        {
            return new HttpClientRequestSender(_cyritiaLogger, _stsTokenProvider, _credentialProvider);
        }
    }
}
