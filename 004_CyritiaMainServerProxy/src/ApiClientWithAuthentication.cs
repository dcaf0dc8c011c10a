/*
 * Wraps one HttpClient that posts JSON requests to a fixed base address and answers each one with
 * a typed result parsed from the body. The bearer header is set only after a request comes back
 * 401, by fetching a token from Token/Authenticate and resending the request once. A
 * name-resolution failure makes the client flush the DNS cache and probe Test/Ping, and if the
 * probe succeeds the call is retried once with recovery turned off. Failures are logged and
 * returned as default values or an empty token, never thrown. StartHeartbeat adds a background
 * ping every 30 seconds.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Microsoft.Extensions.DependencyInjection;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy;

public class ApiClientWithAuthentication
{
    /// <summary>
    /// ConnectTimeout limits only how long the connection setup may take; no overall request
    /// Timeout is set here.
    /// </summary>
    private readonly HttpClient _client = new(new SocketsHttpHandler { ConnectTimeout = TimeSpan.FromSeconds(5) });
    private readonly ApiCredentials _credentials;
    /// <summary>
    /// Null until the first 401 reply, and the empty string when authentication fails; it is shared
    /// by every request made through this instance.
    /// </summary>
    private string _token;
    private readonly ICyritiaLogger _cyritiaLogger;

    public ApiClientWithAuthentication(ICyritiaLogger cyritiaLogger, string baseAddress, ApiCredentials credentials)
    {
        _cyritiaLogger = cyritiaLogger;
        _credentials = credentials;

        // Sicherstellen, dass die baseAddress einen abschließenden Slash hat
        // Wichtig für die URI-Kombination mit relativen Pfaden (z.B. "api/values")
        if (!baseAddress.EndsWith('/'))
        {
            baseAddress += "/";
        }

        _client.BaseAddress = new Uri(baseAddress);
    }

    private static readonly char[] trimChars = { '/' };
    private Timer _heartbeatTimer;

    private static readonly TimeSpan HeartbeatInterval = TimeSpan.FromSeconds(30);
    private static readonly TimeSpan PingTimeout = TimeSpan.FromSeconds(10);

    public void StartHeartbeat()
    {
        // Further calls do nothing, so only one timer ever runs.
        if (_heartbeatTimer != null) return;
        // A due time of zero makes the first ping fire at once. The result is discarded, and the
        // callback blocks a pool thread for up to PingTimeout.
        _heartbeatTimer = new Timer(_ => PingAsync().GetAwaiter().GetResult(), null, TimeSpan.Zero, HeartbeatInterval);
    }


    /// <summary>
    /// Returns true only for a 2xx status. A timeout, a cancellation or any other exception gives
    /// false.
    /// </summary>
    private async Task<bool> PingAsync()
    {
        try
        {
            using var cts = new CancellationTokenSource(PingTimeout);
            using var response = await _client.GetAsync("Test/Ping", cts.Token).ConfigureAwait(false);
            return response.IsSuccessStatusCode;
        }
        catch
        {
            return false;
        }
    }

    /// <summary>
    /// Erholt sich von einem gecachten NXDOMAIN ("no such host")/Connect-Fehler:
    /// DNS-Cache flushen, dann sofort pingen. Schlägt dieser Ping fehl,
    /// wird 20 s gewartet und danach noch ein letzter Ping gesendet.
    /// </summary>
    private async Task<bool> TryRecoverConnectionAsync()
    {
        DnsCache.Flush();
        if (await PingAsync().ConfigureAwait(false))
            return true;

        // In the worst case recovery takes about 10 s, then 20 s, then 10 s, which is roughly 40 s
        // before it gives up.
        await Task.Delay(TimeSpan.FromSeconds(20)).ConfigureAwait(false);
        return await PingAsync().ConfigureAwait(false);
    }

    protected R SendRequest<R>(string urlPostFix, Object param)
    {
        // The async call runs on the thread pool, so blocking on it here does not wait on the
        // caller's synchronization context.
        return Task.Run(async () => await SendRequestAsync<R>(urlPostFix, param)).GetAwaiter().GetResult();
    }
    protected Task<R> SendRequestAsync<R>(string urlPostFix, object param)
    {
        return SendRequestInternalAsync<R>(urlPostFix, param, true);
    }

    /// <summary>
    /// The first attempt passes true and the recursive retry passes false, so each request gets at
    /// most one DNS recovery. Any failure returns default(R), which is null, false or 0.
    /// </summary>
    private async Task<R> SendRequestInternalAsync<R>(string urlPostFix, object param, bool allowNetworkRecovery)
    {
        try
        {
            urlPostFix = urlPostFix.TrimStart(trimChars);
            using var response = await HttpClientExtensions.PostAsJsonAsync(_client, urlPostFix, param);
            // Only one re-authentication happens per call. If the resent request fails again,
            // including with another 401, it yields default through GetResultAsync.
            if (response.StatusCode == HttpStatusCode.Unauthorized)
            {
                // AuthToken has expired. Get a new one.
                await CheckToken(_credentials);
                // Sent with whatever header CheckToken set, which is an empty token if
                // authentication failed.
                using var response2 = await HttpClientExtensions.PostAsJsonAsync(_client, urlPostFix, param);
                return await GetResultAsync<R, R>(response2);
            }

            return await GetResultAsync<R, R>(response);
        }
        catch (Exception e)
        {
            // DNS-/Verbindungsfehler (z.B. "no such host is known"): der gecachte
            // NXDOMAIN-Eintrag blockiert jede weitere Auflösung. Flush + Ping
            // und genau einmal nachladen.
            if (allowNetworkRecovery && DnsCache.IsNameResolutionFailure(e) && await TryRecoverConnectionAsync().ConfigureAwait(false))
            {
                _cyritiaLogger.LogWarning(e, $"SendRequest recovered via DNS flush+ping. Host={_client.BaseAddress}");
                return await SendRequestInternalAsync<R>(urlPostFix, param, false).ConfigureAwait(false);
            }
            _cyritiaLogger.LogError(e, "");
        }
        return default;
    }

    private async Task CheckToken(ApiCredentials credentials)
    {
        // The header is overwritten for all concurrent users of this client.
        _token = await GetToken(credentials);
        _client.DefaultRequestHeaders.Authorization = new("Bearer", _token);
    }

    public Task<string> GetToken(ApiCredentials param)
    {
        return GetTokenInternal(param, true);
    }

    private async Task<string> GetTokenInternal(ApiCredentials param, bool allowNetworkRecovery)
    {
        try
        {
            var json = JsonSerializer.Serialize(param);
            // The JSON goes into the Secret header as Base64 of its UTF-8 bytes; for example, "{}"
            // becomes "e30=".
            json = Convert.ToBase64String(Encoding.UTF8.GetBytes(json));
            using var msg = new HttpRequestMessage(HttpMethod.Post, "Token/Authenticate");
            msg.Headers.Add("Secret", json);
            var response = await _client.SendAsync(msg);
            if (response.IsSuccessStatusCode)
            {
                var result = await response.Content.ReadAsStringAsync();
                // An empty body counts as a failure and is logged before the method falls through
                // to return string.Empty.
                if (!string.IsNullOrEmpty(result))
                    return result;
                
                _cyritiaLogger.LogWarning($"GetToken. Server returned empty token. " +
                                        $"{{ StatusCode: {(int)response.StatusCode}, " +
                                        $"CredentialType: {param.CredentialType} }}");
            }
            else
            {
                _cyritiaLogger.LogWarning($"GetToken. Server returned failure code." +
                                        $"{{ StatusCode: {(int)response.StatusCode}, " +
                                        $"ReasonPhrase: {response.ReasonPhrase ?? "(none)"}, " +
                                        $"CredentialType: {param.CredentialType} }}");
            }
        }
        catch (Exception e)
        {
            // DNS-/Verbindungsfehler (z.B. "no such host is known"): gecachten
            // NXDOMAIN-Eintrag flushen + Ping, dann genau einmal nachladen.
            if (allowNetworkRecovery && DnsCache.IsNameResolutionFailure(e) && await TryRecoverConnectionAsync().ConfigureAwait(false))
            {
                _cyritiaLogger.LogWarning(e, $"GetToken recovered via DNS flush+ping. Host={_client.BaseAddress}");
                return await GetTokenInternal(param, false).ConfigureAwait(false);
            }
            _cyritiaLogger.LogWarning(e, $"GetToken Exception. {{ CredentialType: {param.CredentialType} }}");
        }

        // Every failure path ends here, so callers detect a failure by checking for the empty
        // string.
        return string.Empty;
    }

    /// <summary>
    /// Liest den Response-Body und liefert das typisierte Ergebnis.
    /// </summary>
    internal static async Task<T1> GetResultAsync<R, T1>(HttpResponseMessage response)
    {
        // Im Erfolgsfall: Parsen
        if (response.IsSuccessStatusCode)
        {
            // A string result is taken as the raw body. ChangeType from string to string returns
            // the value unchanged.
            if (typeof(T1) == typeof(string))
            {
                var s = await response.Content.ReadAsStringAsync();
                var t = Convert.ChangeType(s, typeof(T1));
                return (T1)t;
            }
            else
            {
                // Any other type is deserialized through the content's formatter.
                return await response.Content.ReadAsAsync<T1>();
            }
        }
        // A non-success status such as 404 or 500 gives null, false or 0 instead of an exception.
        return default;
    } 
}
