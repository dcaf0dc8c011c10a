/*
 * Carries OFF_Id and VSC_Id, both 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class NotificationsGetVehicleScanNotificationDataParameter
{
    public int OFF_Id { get; set; }
    public int VSC_Id { get; set; }
}
