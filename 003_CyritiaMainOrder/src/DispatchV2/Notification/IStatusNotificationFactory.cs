/*
 * Declares a parameterless factory that produces StatusNotification instances.
 */
namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public interface IStatusNotificationFactory
    {
        StatusNotification Create();
    }
}
