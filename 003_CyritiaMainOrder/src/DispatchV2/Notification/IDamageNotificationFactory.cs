/*
 * Declares a parameterless factory that produces DamageNotification instances.
 */
namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public interface IDamageNotificationFactory
    {
        DamageNotification Create();
    }
}
