/*
 * Builds RoutePlan instances that share this factory, one route factory and the cache.
 */
using System;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class RoutePlanFactory : IRoutePlanFactory
    {
        private readonly Lazy<IRoutePlanRouteFactory> _routePlanRouteFactory;
        private readonly Common.ICache _cache;

        public RoutePlanFactory(Lazy<IRoutePlanRouteFactory> routePlanRouteFactory, Common.ICache cache)
        {
            _routePlanRouteFactory = routePlanRouteFactory;
            _cache = cache;
        }

        /// <summary>
        /// The Lazy route factory is resolved on the first Create call and reused after that.
        /// </summary>
        public RoutePlan Create(ACM_AutoDispatchCostCalculationMethod ACM_Id) => new RoutePlan(this, _routePlanRouteFactory.Value, _cache, ACM_Id);
    }
}
