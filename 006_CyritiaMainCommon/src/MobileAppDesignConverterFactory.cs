/*
 * Builds MobileAppDesignConverter instances: the three services given to this factory's
 * constructor are passed unchanged to every converter it creates.
 */
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common
{

    public class MobileAppDesignConverterFactory : IMobileAppDesignConverterFactory
    {
        private readonly IMobileDataSetting _serverMobileDataSetting;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public MobileAppDesignConverterFactory(IMobileDataSetting serverMobileDataSetting, ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _serverMobileDataSetting = serverMobileDataSetting;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        /// <summary>
        /// No caching: each call returns a separate converter sharing the same services.
        /// </summary>
        public MobileAppDesignConverter Create()
        {
            return new MobileAppDesignConverter(_serverMobileDataSetting, _cyritiaLogger, _cache);
        }
    }
}
