/*
 * Creates one HubViewModel per call from the given subscription, record and dispatch view model.
 * It supplies the shipment-list factory it holds as Lazy, which is resolved at the first Create.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class HubViewModelFactory
        : IHubViewModelFactory
    {
        private readonly Lazy<IShipmentListFactory> _dispatchV2ShipmentListFactory;

        public HubViewModelFactory(
            Lazy<IShipmentListFactory> dispatchV2ShipmentListFactory)
        {
            _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
        }

        public HubViewModel Create(
            ResourceSubscription resourceSubscription,
            Hub model,
            DispatchViewModel dispatchViewModel)
        {
            // Each call returns a new instance.
            return new HubViewModel(
                _dispatchV2ShipmentListFactory.Value,
                resourceSubscription,
                model,
                dispatchViewModel);
        }
    }
}
