/*
 * Carries OFF_Id, SAN_Id and SAN_MPL_Id; all three default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class NotificationsSetSubcontractorAlertNotificationDoneParameter
{
    public int OFF_Id { get; set; }
    public int SAN_Id { get; set; }
    public int SAN_MPL_Id { get; set; }
}
