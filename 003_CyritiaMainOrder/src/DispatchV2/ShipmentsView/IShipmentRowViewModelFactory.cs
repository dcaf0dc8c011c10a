/*
 * Declares how a ShipmentRowViewModel is built around a ShipmentViewModel for one
 * DispatchWindowViewModel. It takes a ContainerTypes value nested in ShipmentRowViewModel.
 */
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    public interface IShipmentRowViewModelFactory
    {
        ShipmentRowViewModel Create(
            ShipmentViewModel shipment,
            ShipmentRowViewModel.ContainerTypes containerType,
            DispatchWindowViewModel window);
    }
}
