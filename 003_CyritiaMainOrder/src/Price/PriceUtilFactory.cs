/*
 * Builds a new PriceUtil on each Create call, handing every one the same dependencies the factory
 * received at construction.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price
{
    public class PriceUtilFactory : IPriceUtilFactory
    {
        private readonly IPrice _priceDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Wrapped in Lazy so the helper is not resolved until Create first runs.
        /// </summary>
        private readonly Lazy<IPriceUtilHelper> _priceUtilHelper;
        private readonly IGeoServiceAccess _geoService;
        private readonly ICache _cache;

        public PriceUtilFactory(IPrice priceDataSource, ICyritiaLogger cyritiaLogger, Lazy<IPriceUtilHelper> priceUtilHelper, IGeoServiceAccess geoService, ICache cache)
        {
            _priceDataSource = priceDataSource;
            _cyritiaLogger = cyritiaLogger;
            _priceUtilHelper = priceUtilHelper;
            _geoService = geoService;
            _cache = cache;
        }
        public PriceUtil Create()
        {
            // Value creates the helper on first access and reuses that instance on later calls.
            return new PriceUtil(_priceDataSource, _cyritiaLogger, _priceUtilHelper.Value, _geoService, _cache);
        }
    }
}
