/*
 * Declares a parameterless factory that produces PODNotification instances.
 */
namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public interface IPODNotificationFactory
    {
        PODNotification Create();
    }
}
