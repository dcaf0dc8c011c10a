/*
 * Builds RoutePlanRoute objects from a route, from a shipment, or with neither, and hands each one
 * the same route factory, route store and cache, plus this factory itself. The route factory is
 * held as Lazy, so it is first resolved when a Create call runs, not when this factory is
 * constructed.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using System;

namespace Cyritia.Main.Order.AutoDispatching
{
    public class RoutePlanRouteFactory : IRoutePlanRouteFactory
    {
        private readonly Lazy<IRouteFactory> _routeFactory;
        private readonly IRoutes _routes;
        private readonly ICache _cache;

        public RoutePlanRouteFactory(Lazy<IRouteFactory> routeFactory, IRoutes routes, ICache cache)
        {
            _routeFactory = routeFactory;
            _routes = routes;
            _cache = cache;
        }

        public RoutePlanRoute Create(Route r)
        {
            return new RoutePlanRoute(this, _routeFactory.Value, _routes, _cache, r);
        }

        public RoutePlanRoute Create(Shipment shi)
        {
            return new RoutePlanRoute(this, _routeFactory.Value, _routes, _cache, shi);
        }

        public RoutePlanRoute Create()
        {
            return new RoutePlanRoute(this, _routeFactory.Value, _routes, _cache);
        }
    }
}
