/*
 * Builds QueueItemViewModel instances in one of two ways: around an existing
 * VehicleDriverResourceBaseViewModel, or from an OFF_Id with VHT_Id, REG_Id and GZO_Id, any of
 * which may be null.
 */
namespace Cyritia.Main.Order.DispatchV2.CacheData
{
    public interface IQueueItemViewModelFactory
    {
        QueueItemViewModel Create(ResourceSubscription resourceSubscription, DispatchViewModel dispatchViewModel, VehicleDriverResourceBaseViewModel resource);
        QueueItemViewModel Create(ResourceSubscription resourceSubscription, DispatchViewModel dispatchViewModel, int OFF_Id, int? VHT_Id, int? REG_Id, int? GZO_Id);
    }
}
