/*
 * Declares how a VehicleViewModel is built from a Vehicle model, its ResourceSubscription and the
 * DispatchViewModel.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface IVehicleViewModelFactory
    {
        VehicleViewModel Create(
            ResourceSubscription resourceSubscription,
            Vehicle model,
            DispatchViewModel dispatchViewModel);
    }
}
