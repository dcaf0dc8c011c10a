using Cyritia.Main.Model;

namespace Cyritia.Main.Common.ApiLogger
{
    /// <summary>
    /// Provides the API logger with the data needed to authenticate against CYRITIA Cloud API.
    /// </summary>
    public interface ICyritiaApiLoggerKeyProvider
    {
        /// <summary>
        /// Called to get token data before sending logs.
        /// </summary>
        CloudApiTokenData GetSigningKey();
    }
}
