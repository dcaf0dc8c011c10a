/*
 * Creates NotificationData either with no input or from a System.Data DataRow.
 */
using System.Data;

namespace Cyritia.Main.Order.DispatchV2.Notification
{
    public interface INotificationDataFactory
    {
        NotificationData Create();
        NotificationData Create(DataRow dr);
    }
}
