/*
 * Declares how a ResourceBaseQueueComparer is created, bound to one DispatchViewModel.
 */
namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface IResourceBaseQueueComparerFactory
    {
        ResourceBaseQueueComparer Create(DispatchViewModel dispatchViewModel);
    }
}
