/*
 * Builds AutoDispatch instances from injected dependencies. Five of the factories are held as Lazy
 * wrappers and are only resolved when Create first reads them, while the routes source, logger and
 * cache pass straight through. Each Create call returns a new AutoDispatch, but every call after
 * the first reuses the same resolved factory values, since a Lazy resolves once.
 */
namespace Cyritia.Main.Order.AutoDispatching
{
    using System;
    using Common;
    using Data;
    using Server.Interfaces.Orders;
    using Utility;

    public class AutoDispatchFactory : IAutoDispatchFactory
    {
        /// <summary>
        /// Lazy, so constructing this factory does not also construct the five factories it hands
        /// on.
        /// </summary>
        private readonly Lazy<IRoutePlanFactory> _routePlanFactory;
        private readonly Lazy<IRouteCapacitiesFactory> _routeCapacitiesFactory;
        private readonly Lazy<IRoutePlanRouteFactory> _routePlanRouteFactory;
        private readonly Lazy<IShipmentFactory> _dataShipmentFactory;
        private readonly Lazy<IAddressFactory> _dataAddressFactory;
        private readonly IRoutes _routes;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public AutoDispatchFactory(
            Lazy<IRoutePlanFactory> routePlanFactory,
            Lazy<IRouteCapacitiesFactory> routeCapacitiesFactory,
            Lazy<IRoutePlanRouteFactory> routePlanRouteFactory,
            Lazy<IShipmentFactory> dataShipmentFactory,
            Lazy<IAddressFactory> dataAddressFactory,
            IRoutes routes,
            ICyritiaLogger cyritiaLogger,
            ICache cache)
        {
            _routePlanFactory = routePlanFactory;
            _routeCapacitiesFactory = routeCapacitiesFactory;
            _routePlanRouteFactory = routePlanRouteFactory;
            _dataShipmentFactory = dataShipmentFactory;
            _dataAddressFactory = dataAddressFactory;
            _routes = routes;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public AutoDispatch Create()
        {
            // Arguments follow the AutoDispatch constructor's order; reading each Value here is
            // what triggers the first resolution.
            return new AutoDispatch(
                _routePlanFactory.Value,
                _routeCapacitiesFactory.Value,
                _routePlanRouteFactory.Value,
                _dataShipmentFactory.Value,
                _dataAddressFactory.Value,
                _routes,
                _cyritiaLogger,
                _cache);
        }
    }
}
