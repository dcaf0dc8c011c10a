/*
 * Declares how a ShipmentContainerViewModel is created under a ShipmentList parent.
 */
using Cyritia.Main.Model.Dispatch;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView
{
    public interface IShipmentContainerViewModelFactory
    {
        ShipmentContainerViewModel Create(
            ShipmentList parent);
    }
}
