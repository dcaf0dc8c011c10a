/*
 * Declares how a ShipmentChangeViewModel is built from a ShipmentChange model and a
 * DispatchViewModel.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DeliveryData
{
    public interface IShipmentChangeViewModelFactory
    {
        ShipmentChangeViewModel Create(
            ShipmentChange model,
            DispatchViewModel DispatchViewModel);
    }
}
