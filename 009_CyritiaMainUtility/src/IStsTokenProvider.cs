/*
 * Token contract keyed by client id, secret and scope. It can fetch a token asynchronously,
 * invalidate a scope's token or check a grant.
 */
using System.Threading;
using System.Threading.Tasks;

namespace Cyritia.Main.Utility
{
    public interface IStsTokenProvider
    {
        Task<string> GetTokenAsync(string clientId, string clientSecret, string scope, CancellationToken ct = default);

        void InvalidateToken(string scope);

        Task<bool> IsScopeGrantedAsync(string clientId, string clientSecret, string scope, CancellationToken ct = default);
    }
}
