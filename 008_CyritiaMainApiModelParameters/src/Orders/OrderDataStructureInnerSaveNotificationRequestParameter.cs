
/*
 * Wraps one NotificationRequest object, null until set, with no OFF_Id of its own.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureInnerSaveNotificationRequestParameter
    {
        public Main.Model.Order.NotificationRequest notificationRequest { get; set; }
    }
}
