/*
 * Supplies the API logger's signing key by asking the injected ISystemTokens for the cloud API
 * token on every call; nothing is cached here.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.ApiLogger
{
    [ClassAccess(AOB_AccessObject.Anonymous)]
    public class CyritiaApiLoggerKeyProvider : ICyritiaApiLoggerKeyProvider
    {
        private readonly ISystemTokens _serverSystemTokens;

        public CyritiaApiLoggerKeyProvider(ISystemTokens serverSystemTokens)
        {
            _serverSystemTokens = serverSystemTokens;
        }

        public CloudApiTokenData GetSigningKey()
        {
            return _serverSystemTokens.GetCyritiaCloudApisToken();
        }
    }
}
