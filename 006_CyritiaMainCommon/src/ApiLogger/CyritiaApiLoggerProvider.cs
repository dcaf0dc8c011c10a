using Microsoft.Extensions.Logging;
using Cyritia.Main.Common.ApiLogger.InternalLogs;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Channels;
using System.Threading.Tasks;

namespace Cyritia.Main.Common.ApiLogger
{
    #region The Provider

    /// <summary>
    /// Microsoft- (and platform-independent) provider
    /// </summary>
    public sealed class CyritiaApiLoggerProvider : ILoggerProvider
    {
        // TSK#22929 – Manage sending of logs.
        // Reader with timer that aggregates logs and sends them regularly.
        private readonly Channel<LogEntryBase> _channel;
        /// <summary>
        /// Options are shared and mutated: GetTokenAsync writes MinimumLevel on them, which changes
        /// what loggers created here accept.
        /// </summary>
        private readonly ICyritiaApiLoggerOptions _options;
        private Task _worker;
        private readonly HttpClient _client;
        private readonly CancellationTokenSource _cancellationTokenSource = new();
        private readonly Lazy<ICyritiaApiLoggerKeyProvider> _keyProvider;
        private readonly ILoggerSession _session;
        private readonly IStsTokenProvider _stsTokenProvider;
        /// <summary>
        /// Cached bearer token; null or empty means the next post fetches a new one first.
        /// </summary>
        private string _token;

        #endregion

        #region Constructors

        public CyritiaApiLoggerProvider(ICyritiaApiLoggerOptions options,
            Lazy<ICyritiaApiLoggerKeyProvider> keyProvider, ILoggerSession session,
            IStsTokenProvider stsTokenProvider)
        {
            _options = options;
            // Bounded queue of QueueCapacity entries; what happens to writers when it is full
            // depends on the channel's default full mode and how the logger writes.
            _channel = Channel.CreateBounded<LogEntryBase>(options.QueueCapacity);
            _client = new HttpClient();
            _keyProvider = keyProvider;
            _stsTokenProvider = stsTokenProvider;

            // The consumer starts inside the constructor, so it can run before _session is
            // assigned on the next line.
            _worker = Task.Run(() => ConsumeAsync(_cancellationTokenSource.Token));
            _session = session;
        }

        #endregion

        #region Public methods

        public ILogger CreateLogger(string categoryName)
        {
            // Every logger writes into the same channel, so one consumer drains entries from all
            // categories.
            return new CyritiaApiLogger(categoryName, _channel, _options, _session);
        }

        public void Dispose()
        {
            _cancellationTokenSource.Cancel();
            // Waits at most three seconds for the worker after cancelling; entries still buffered
            // or queued at that point are not sent.
            _worker.Wait(TimeSpan.FromSeconds(3));
        }

        #endregion

        #region Internal/Private methods

        private async Task ConsumeAsync(CancellationToken ct)
        {
            // Holds payload objects that have already been converted, not the entries, so a failed
            // send retries the same batch.
            var buffer = new List<object>(_options.BatchSize);

            // The timer sets the flush cadence for partial batches and the idle wait while sending
            // is disabled.
            PeriodicTimer timer = new PeriodicTimer(_options.FlushPeriod);

            try
            {
                while (!ct.IsCancellationRequested)
                {
                    // Collect up to _options.BatchSize items
                    while (buffer.Count < _options.BatchSize && _channel.Reader.TryRead(out var item))
                        buffer.Add(item.ToPayload());

                    // While disabled, read entries are thrown away rather than kept, so turning
                    // logging back on does not replay them.
                    if (!_options.Enabled)
                    {
                        buffer.Clear();
                        await timer.WaitForNextTickAsync(ct);
                        continue;
                    }

                    // A full batch is sent at once; a partial batch is sent only after the next
                    // timer tick, so small bursts wait up to one FlushPeriod.
                    if (buffer.Count >= _options.BatchSize || (buffer.Count > 0 && await timer.WaitForNextTickAsync(ct)))
                    {
                        var payload = new { Logs = buffer.ToArray() };

                        // A null response means the send threw or no token could be had; both are
                        // handled as failures below.
                        var response = await PostLogAsync(payload, ct);
                        if (response != null && response.IsSuccessStatusCode)
                        {
                            buffer.Clear();
                        }
                        else
                        {
                            // A batch the server answered with an error status is dropped; when no
                            // response came, the buffer is kept and resent after one second.
                            if (response != null)
                                buffer.Clear();
                            await Task.Delay(1000, ct);
                        }
                    }
                    else
                    {
                        // nothing to flush – wait for new items
                        await _channel.Reader.WaitToReadAsync(ct);
                    }
                }
            }
            catch (OperationCanceledException) { /* expected on cancel */ }
        }

        /// <summary>
        /// Post log to OAlogs API. On 401/403 the token is renewed and the post is retried once.
        /// </summary>
        private async Task<HttpResponseMessage> PostLogAsync(object payload, CancellationToken ct = default)
        {
            // Every exception is swallowed so that a logging failure never reaches the caller; the
            // consumer sees null instead.
            try
            {
                if (string.IsNullOrEmpty(_token))
                {
                    _token = await GetTokenAsync(ct);
                }
                var content = new StringContent(
                                        JsonSerializer.Serialize(payload),
                                        Encoding.UTF8,
                                        "application/json");
                var request = new HttpRequestMessage(HttpMethod.Post, _options.BaseUrl + "/logs")
                { Content = content };

                request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _token);

                var response = await _client.SendAsync(request, ct);

                // Only one renewal and retry is done; a second 401 or 403 is returned to the
                // caller as a failure.
                if (response.StatusCode == HttpStatusCode.Forbidden ||
                response.StatusCode == HttpStatusCode.Unauthorized)
                {
                    // Invalidation first, so the STS provider issues a fresh token instead of the
                    // cached one that was refused.
                    _stsTokenProvider.InvalidateToken(_options.Scope);
                    _token = await GetTokenAsync(ct);

                    // A new request is built because an HttpRequestMessage cannot be sent twice;
                    // the same content object is reused.
                    request = new HttpRequestMessage(HttpMethod.Post, _options.BaseUrl + "/logs")
                    { Content = content };

                    request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", _token);

                    response = await _client.SendAsync(request, ct);
                }

                return response;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Read token from STS and set LogLevel based on token. If token does not contains "logs", then we won't ever access OApilog and logging is skipped.
        /// </summary>
        private async Task<string> GetTokenAsync(CancellationToken ct = default)
        {
            // With no signing key no token is requested, and the post goes out with an empty
            // bearer value.
            var signingKey = _keyProvider.Value.GetSigningKey();

            if (signingKey is null)
            {
                return null;
            }

            string token = await _stsTokenProvider.GetTokenAsync(signingKey.SYS_Guid, signingKey.SYS_Token1, _options.Scope, ct);

            if (string.IsNullOrEmpty(token))
            {
                return null;
            }

            // Decode and inspect the token
            var handler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
            // The token is only read to get its claims here; the signature is not validated.
            var jwt = handler.ReadJwtToken(token);

            // Check if the token contains the api scope "logs"
            string scope = jwt.Claims.FirstOrDefault(c => c.Type == "scope")?.Value ?? "";

            // If logging isn't applicable for this species thys disable it now
            if (!scope.Contains("logs"))
            {
                // A token without the "logs" scope turns off logging for every logger through the
                // shared options, and null is returned so the token is asked for again on the next
                // post.
                _options.MinimumLevel = LogLevel.None;
                return null;
            }

            // Check the logging level requested; affects what messages will be logged to OAPIlog
            var loglevel = jwt.Claims.FirstOrDefault(c => c.Type == "loglevel")?.Value;

            if (Enum.TryParse(loglevel, ignoreCase: true, out LogLevel level))
            {
                _options.MinimumLevel = level;
            }
            else
            {
                // If the loglevel claim is missing or cannot be parsed, Warning is the default.
                _options.MinimumLevel = LogLevel.Warning;
            }

            return token;
        }

        #endregion
    }
}
