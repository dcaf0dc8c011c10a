/*
 * Fetches a cloud API token by passing a route string and an empty parameter object to the
 * injected caller, and returns the result typed as CloudApiTokenData.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Parameters;

namespace Cyritia.Main.ServerProxy
{
    public class SystemTokens : ISystemTokens
    {
        private readonly ICallerBase _callerBase;

        public SystemTokens(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public CloudApiTokenData GetCyritiaCloudApisToken()
        {
            return _callerBase.RestCall<CloudApiTokenData>("/SystemTokens/GetCyritiaCloudApisToken/", new SystemTokensGetCyritiaCloudApisTokenParameter() { });
        }
    }
}
