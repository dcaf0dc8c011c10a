/*
 * Declares a parameterless factory that produces GeneralNotification instances.
 */
namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public interface IGeneralNotificationFactory
    {
        GeneralNotification Create();
    }
}
