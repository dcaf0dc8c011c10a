/*
 * Obtains OAuth2 client-credentials access tokens from a token endpoint and caches them in memory
 * per client and scope. GetTokenAsync returns a cached token while its expiry, if any, lies in the
 * future, and otherwise calls FetchTokenAsync, which posts the form, records the expiry and
 * returns the token with the granted scopes. The three dictionaries share the key from CacheKey;
 * expiries are written during the fetch, tokens and scopes afterwards. InvalidateToken drops the
 * entries of a scope for every client.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;

namespace Cyritia.Main.Utility;

/// <summary>
/// <see cref="IStsTokenProvider"/> implementation that talks to the STS
/// OAuth2 token endpoint. Tokens are cached per client and scope and granted scopes are
/// tracked from the response.
/// </summary>
public class StsTokenProvider : IStsTokenProvider
{
    private readonly string _stsUrl;
    private readonly HttpClient _client;
    private readonly ConcurrentDictionary<string, string> _tokens = new();
    private readonly ConcurrentDictionary<string, string[]> _grantedScopes = new();
    private readonly ConcurrentDictionary<string, DateTimeOffset> _expiries = new();

    /// <summary>
    /// Scope comes first so InvalidateToken can match all clients of a scope by prefix; the NUL
    /// separator keeps scope "a" from matching keys of scope "ab".
    /// </summary>
    private static string CacheKey(string clientId, string scope) => scope + "\0" + clientId;

    public StsTokenProvider(string stsUrl = "https://sts.example")
    {
        _stsUrl = stsUrl;
        _client = new HttpClient();
    }

    public async Task<string?> GetTokenAsync(string clientId, string clientSecret, string scope,
        CancellationToken ct = default)
    {
        var key = CacheKey(clientId, scope);
        // A token without a recorded expiry is reused indefinitely; once its expiry has passed a
        // new one is fetched, and a successful result overwrites the old entry.
        if (_tokens.TryGetValue(key, out var cached) && !string.IsNullOrEmpty(cached)
            && (!_expiries.TryGetValue(key, out var expiry) || DateTimeOffset.UtcNow < expiry))
            return cached;

        var (token, grantedScopes) = await FetchTokenAsync(clientId, clientSecret, scope, ct);
        // A failed fetch stores nothing, so the next call tries the endpoint again.
        if (!string.IsNullOrEmpty(token))
        {
            _tokens[key] = token;
            _grantedScopes[key] = grantedScopes;
        }
        return token;
    }

    public void InvalidateToken(string scope)
    {
        foreach (var key in _tokens.Keys.Where(k => k.StartsWith(scope + "\0", StringComparison.Ordinal)).ToArray())
        {
            _tokens.TryRemove(key, out _);
            _grantedScopes.TryRemove(key, out _);
            _expiries.TryRemove(key, out _);
        }
    }

    public async Task<bool> IsScopeGrantedAsync(string clientId, string clientSecret, string scope,
        CancellationToken ct = default)
    {
        var token = await GetTokenAsync(clientId, clientSecret, scope, ct);
        if (string.IsNullOrEmpty(token)) return false;
        // The requested scope string is looked up, ignoring case, among the space-separated scopes
        // returned with the token; for a request of "read" and a response scope "read write", the
        // result is true.
        return _grantedScopes.TryGetValue(CacheKey(clientId, scope), out var granted) &&
               granted.Contains(scope, StringComparer.OrdinalIgnoreCase);
    }

    private async Task<(string? token, string[] grantedScopes)> FetchTokenAsync(
        string clientId, string clientSecret, string scope, CancellationToken ct)
    {
        using var body = new FormUrlEncodedContent(new[]
        {
            new KeyValuePair<string, string>("grant_type", "client_credentials"),
            new KeyValuePair<string, string>("client_id", clientId),
            new KeyValuePair<string, string>("client_secret", clientSecret),
            new KeyValuePair<string, string>("scope", scope),
        });

        HttpResponseMessage response;
        using (response = await _client.PostAsync($"{_stsUrl}/token", body, ct))
        {
            if (!response.IsSuccessStatusCode)
                return (null, Array.Empty<string>());

            var json = await response.Content.ReadAsStringAsync(ct);
            using var doc = JsonDocument.Parse(json);
            // A successful response without access_token makes GetProperty throw; a JSON null
            // there gives a null token, which GetTokenAsync does not cache.
            var token = doc.RootElement.GetProperty("access_token").GetString();
            var grantedScopes = doc.RootElement.TryGetProperty("scope", out var scopeProp)
                ? (scopeProp.GetString() ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries)
                : Array.Empty<string>();
            // expires_in must be a JSON number that fits in an Int64; for 3600 the expiry is now
            // plus one hour. Otherwise any earlier expiry for the key is removed, so the token
            // stored next has no time limit.
            if (doc.RootElement.TryGetProperty("expires_in", out var expProp) && expProp.ValueKind == JsonValueKind.Number && expProp.TryGetInt64(out var expSecs))
                _expiries[CacheKey(clientId, scope)] = DateTimeOffset.UtcNow.AddSeconds(expSecs);
            else
                _expiries.TryRemove(CacheKey(clientId, scope), out _);
            return (token, grantedScopes);
        }
    }
}
