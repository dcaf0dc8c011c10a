/*
 * Runs a background task that first resets the customer AI flag in IGlobalData to false. When STS
 * credentials exist, it drops the cached token for the "ai" scope, asks the token provider whether
 * that scope is granted, and stores the answer. The flag stays false when credentials are missing
 * or any step throws, because the reset happens first and errors are only logged.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Logic
{
    // Resolves the CUS_AIEnabled flag from the STS token's granted scopes and stores it in
    // IGlobalData.
    public class CustomerAiEnabledLoader : ICustomerAiEnabledLoader
    {
        /// <summary>
        /// Scope checked against the token grant; LogicClient requests tokens for the same "ai"
        /// scope.
        /// </summary>
        private const string AiScope = "ai";

        private readonly IStsTokenProvider _stsTokenProvider;
        private readonly IStsCredentialProvider _credentialProvider;
        private readonly IGlobalData _globalData;
        private readonly ICyritiaLogger _cyritiaLogger;

        public CustomerAiEnabledLoader(
            IStsTokenProvider stsTokenProvider,
            IStsCredentialProvider credentialProvider,
            IGlobalData globalData,
            ICyritiaLogger cyritiaLogger)
        {
            _stsTokenProvider = stsTokenProvider;
            _credentialProvider = credentialProvider;
            _globalData = globalData;
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Returns as soon as the task is queued, so a caller reading the flag right away may still
        /// see its previous value.
        /// </summary>
        public void RetrieveAiEnabledSetting()
        {
            // Fire-and-forget: never blocks the caller.
            _ = System.Threading.Tasks.Task.Run(async () =>
            {
                try
                {
                    // Reset first so that missing credentials, a failed token call or an exception
                    // leave the flag off rather than holding a value from an earlier run.
                    _globalData.SetCustomerAiEnabled(false);

                    var credentials = _credentialProvider.GetCredentials();
                    if (credentials == null)
                    {
                        _cyritiaLogger?.LogWarning("No credentials available for the STS, leaving CUS_AIEnabled at false");
                        return;
                    }

                    // Drop any cached token so we can't act on a stale grant.
                    _stsTokenProvider.InvalidateToken(AiScope);

                    var aiGranted = await _stsTokenProvider.IsScopeGrantedAsync(
                        credentials.ClientId,
                        credentials.ClientSecret,
                        AiScope);

                    _globalData.SetCustomerAiEnabled(aiGranted);
                }
                catch (System.Exception ex)
                {
                    _cyritiaLogger?.LogError(ex, "Failed to resolve CUS_AIEnabled from the STS token scopes");
                }
            });
        }
    }
}
