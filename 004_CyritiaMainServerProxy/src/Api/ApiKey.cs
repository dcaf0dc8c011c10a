/*
 * Forwards an API key string to the injected caller and returns the ApiKey model that the call
 * yields, with no local check.
 */
using Cyritia.Main.Model.Api;
using Cyritia.Main.Server.Interfaces.Api;
using Cyritia.Main.Api.Model.Parameters.Api;

namespace Cyritia.Main.ServerProxy.Api {
    public class ApiKey : IApiKey {
        private readonly ICallerBase _callerBase;

        public ApiKey(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The type is fully qualified because inside this class a bare ApiKey would mean this
        /// proxy class.
        /// </summary>
        public Cyritia.Main.Model.Api.ApiKey VerifyApiKey(string apiKey) {
            return _callerBase.RestCall<Cyritia.Main.Model.Api.ApiKey>("/ApiApiKey/VerifyApiKey/", new ApiKeyVerifyApiKeyParameter
            {
apiKey = apiKey, 
            });
        }
    }
}
