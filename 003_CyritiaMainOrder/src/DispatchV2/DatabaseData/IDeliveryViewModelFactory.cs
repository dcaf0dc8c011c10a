/*
 * Declares how a DeliveryViewModel is built from a Delivery model and a DispatchViewModel.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public interface IDeliveryViewModelFactory
    {
        DeliveryViewModel Create(
            DispatchViewModel dispatchViewModel,
            Delivery model);
    }
}
