/*
 * Declares a parameterless factory that produces QuerySetNotification instances.
 */
namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public interface IQuerySetNotificationFactory
    {
        QuerySetNotification Create();
    }
}
