/*
 * Declares how a ContainerViewModel is built from a Container model, its ResourceSubscription and
 * the DispatchViewModel.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface IContainerViewModelFactory
    {
        ContainerViewModel Create(
            ResourceSubscription resourceSubscription,
            Container model,
            DispatchViewModel dispatchViewModel);
    }
}
