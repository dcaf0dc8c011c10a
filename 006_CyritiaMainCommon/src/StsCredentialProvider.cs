/*
 * Builds STS client credentials from the signing key returned by the API logger key provider,
 * which is created only on first use through Lazy.
 */
using System;
using Cyritia.Main.Common.ApiLogger;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common
{
    public class StsCredentialProvider : IStsCredentialProvider
    {
        private readonly Lazy<ICyritiaApiLoggerKeyProvider> _keyProvider;

        public StsCredentialProvider(Lazy<ICyritiaApiLoggerKeyProvider> keyProvider)
        {
            _keyProvider = keyProvider;
        }

        public StsCredentials GetCredentials()
        {
            var creds = _keyProvider.Value.GetSigningKey();

            // A missing key yields null instead of an exception, so callers must check the result
            // for null.
            if (creds == null)
            {
                return null;
            }

            return new StsCredentials()
            {
                ClientId = creds.SYS_Guid,
                ClientSecret = creds.SYS_Token1
            };
        }

    }
}
