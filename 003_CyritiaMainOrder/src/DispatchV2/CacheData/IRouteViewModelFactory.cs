/*
 * Declares how a RouteViewModel is built from a Route model, its ResourceSubscription and the
 * DispatchViewModel.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface IRouteViewModelFactory
    {
        RouteViewModel Create(
            ResourceSubscription resourceSubscription,
            Route model,
            DispatchViewModel dispatchViewModel);
    }
}
