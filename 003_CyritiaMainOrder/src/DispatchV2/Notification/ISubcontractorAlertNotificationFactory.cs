/*
 * Declares a parameterless factory that produces SubcontractorAlertNotification instances.
 */
namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public interface ISubcontractorAlertNotificationFactory
    {
        SubcontractorAlertNotification Create();
    }
}
