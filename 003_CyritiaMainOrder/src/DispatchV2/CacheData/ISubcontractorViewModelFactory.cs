/*
 * Declares how a SubcontractorViewModel is built from a Subcontractor model, its
 * ResourceSubscription and the DispatchViewModel.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface ISubcontractorViewModelFactory
    {
        SubcontractorViewModel Create(
            ResourceSubscription resourceSubscription,
            Subcontractor model,
            DispatchViewModel dispatchViewModel);
    }
}
