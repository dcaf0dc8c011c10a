/*
 * Creates vehicle view models for the dispatch view, passing on the shared cache and resolving the
 * two lazily supplied factories only when a view model is actually created.
 */
using Cyritia.Main.Common;
using System;

namespace Cyritia.Main.Order.DispatchV2.CacheData;

public class VehicleViewModelFactory : IVehicleViewModelFactory
{
    private readonly Lazy<IShipmentListFactory> _dispatchV2ShipmentListFactory;
    private readonly Lazy<IResourceInformationViewModelFactory> _resourceInformationViewModelFactory;
    private readonly ICache _cache;
    public VehicleViewModelFactory(
        Lazy<IShipmentListFactory> dispatchV2ShipmentListFactory,
        Lazy<IResourceInformationViewModelFactory> resourceInformationViewModelFactory,
        ICache cache)
    {
        _dispatchV2ShipmentListFactory = dispatchV2ShipmentListFactory;
        _resourceInformationViewModelFactory = resourceInformationViewModelFactory;
        _cache = cache;
    }

    public VehicleViewModel Create(ResourceSubscription resourceSubscription, Common.CacheItems.SelectableItems.Vehicle model, DispatchViewModel dispatchViewModel)
    {
        // Lazy builds each factory on its first Value read and returns that same instance on later
        // calls.
        return new VehicleViewModel(
            _dispatchV2ShipmentListFactory.Value,
            _resourceInformationViewModelFactory.Value,
            _cache,
            resourceSubscription,
            model,
            dispatchViewModel);
    }
}
