/*
 * Creates RouteViewModel instances from a resource subscription, route model and dispatch view
 * model supplied per call. Each instance also receives the cache and shipment list factory held by
 * this factory.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class RouteViewModelFactory : IRouteViewModelFactory
    {
        private readonly Lazy<IShipmentListFactory> _dispatchV2ShipmentListFactory;
        private readonly ICache _cache;

        public RouteViewModelFactory(
            Lazy<IShipmentListFactory> dispatchV2ShipmentListFactory,
            ICache cache)
        {
            _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
            _cache = cache;
        }

        public RouteViewModel Create(ResourceSubscription resourceSubscription, Route model,
            DispatchViewModel dispatchViewModel)
        {
            // Lazy resolves the shipment list factory on the first Create call and hands back that
            // same instance on later calls.
            return new RouteViewModel(
                _dispatchV2ShipmentListFactory.Value,
                _cache,
                resourceSubscription,
                model,
                dispatchViewModel
            );
        }
    }
}
