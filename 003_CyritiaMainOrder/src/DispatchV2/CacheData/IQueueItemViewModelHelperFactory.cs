/*
 * Declares a parameterless factory that produces QueueItemViewModelHelper instances.
 */
namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface IQueueItemViewModelHelperFactory
    {
        QueueItemViewModelHelper Create();
    }
}
