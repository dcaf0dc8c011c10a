/*
 * Declares how a ShipmentViewModel is built from a Shipment model under its DeliveryViewModel
 * parent.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData
{
    public interface IShipmentViewModelFactory
    {
        ShipmentViewModel Create(
            DeliveryViewModel parent,
            Shipment model);
    }
}
