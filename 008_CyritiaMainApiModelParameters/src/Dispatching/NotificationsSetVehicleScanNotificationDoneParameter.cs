/*
 * Two int ids plus VSN_NotifiedAddress, a string that stays null until assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class NotificationsSetVehicleScanNotificationDoneParameter
{
    public int OFF_Id { get; set; }
    public int VSN_Id { get; set; }
    public string VSN_NotifiedAddress { get; set; }
}
