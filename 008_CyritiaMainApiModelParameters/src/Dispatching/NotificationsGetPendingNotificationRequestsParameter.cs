/*
 * Three int ids plus a string type, which stays null until set; no value is checked here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class NotificationsGetPendingNotificationRequestsParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
    public int XXX_Id { get; set; }
    public string type { get; set; }
}
