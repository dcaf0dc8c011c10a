/*
 * Builds PriceObject instances, handing each one this factory and the logger and cache supplied at
 * construction, so all of them share those dependencies; one overload also passes a Price model.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price
{
    public class PriceObjectFactory : IPriceObjectFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public PriceObjectFactory(ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public PriceObject Create()
        {
            return new PriceObject(this, _cyritiaLogger, _cache);
        }

        /// <summary>
        /// Fully qualified because inside this namespace a bare Price would resolve to the
        /// namespace itself.
        /// </summary>
        public PriceObject Create(Cyritia.Main.Model.Order.Price model)
        {
            return new PriceObject(this, _cyritiaLogger, _cache, model);
        }
    }
}
