/*
 * Declares how an OfficeViewModel is built from an Office model, its ResourceSubscription and the
 * DispatchViewModel.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface IOfficeViewModelFactory
    {
        OfficeViewModel Create(
            ResourceSubscription resourceSubscription,
            Office model,
            DispatchViewModel dispatchViewModel);
    }
}
