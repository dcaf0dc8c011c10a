/*
 * Declares how a HubViewModel is built from a Hub model, its ResourceSubscription and the
 * DispatchViewModel.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface IHubViewModelFactory
    {
        HubViewModel Create(
            ResourceSubscription resourceSubscription,
            Hub model,
            DispatchViewModel dispatchViewModel);
    }
}
