/*
 * Builds EmployeeViewModel instances. Each one gets this factory's shared cache and its
 * shipment-list and resource-information factories, plus the subscription, record and dispatch
 * view model given to the call. Both factories are held as Lazy and resolved at the first Create,
 * not when this factory is constructed.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using System;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public class EmployeeViewModelFactory
        : IEmployeeViewModelFactory
    {
        private readonly ICache _cache;
        private readonly Lazy<IShipmentListFactory> _dispatchV2ShipmentListFactory;
        private readonly Lazy<IResourceInformationViewModelFactory> _resourceInformationViewModelFactory;

        public EmployeeViewModelFactory(
            ICache cache,
            Lazy<IShipmentListFactory> dispatchV2ShipmentListFactory,
            Lazy<IResourceInformationViewModelFactory> resourceInformationViewModelFactory)
        {
            _cache = cache;
            _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
            _resourceInformationViewModelFactory = resourceInformationViewModelFactory;
        }

        public EmployeeViewModel Create(
            ResourceSubscription resourceSubscription,
            Employee model,
            DispatchViewModel dispatchViewModel)
        {
            // Each call returns a new view model; repeated calls for the same record give separate
            // instances, each attaching its own change handlers.
            var result = new EmployeeViewModel(
                _cache,
                _dispatchV2ShipmentListFactory.Value,
                _resourceInformationViewModelFactory.Value,
                resourceSubscription,
                model,
                dispatchViewModel);

            return result;
        }
    }
}
