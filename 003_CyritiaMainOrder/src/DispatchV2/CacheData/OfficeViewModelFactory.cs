/*
 * Creates one OfficeViewModel per call from the given subscription, record and dispatch view
 * model. It supplies the Lazy shipment-list factory, which is resolved only at the first Create.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class OfficeViewModelFactory
        : IOfficeViewModelFactory
    {
        private readonly Lazy<IShipmentListFactory> _dispatchV2ShipmentListFactory;

        public OfficeViewModelFactory(
            Lazy<IShipmentListFactory> dispatchV2ShipmentListFactory)
        {
            _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
        }

        public OfficeViewModel Create(
            ResourceSubscription resourceSubscription,
            Office model,
            DispatchViewModel dispatchViewModel)
        {
            // Each call returns a new instance.
            return new OfficeViewModel(
                _dispatchV2ShipmentListFactory.Value,
                resourceSubscription,
                model,
                dispatchViewModel);
        }
    }
}
