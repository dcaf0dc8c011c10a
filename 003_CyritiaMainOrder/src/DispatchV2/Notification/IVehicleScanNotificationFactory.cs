/*
 * Declares a parameterless factory that produces VehicleScanNotification instances.
 */
namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public interface IVehicleScanNotificationFactory
    {
        VehicleScanNotification Create();
    }
}
