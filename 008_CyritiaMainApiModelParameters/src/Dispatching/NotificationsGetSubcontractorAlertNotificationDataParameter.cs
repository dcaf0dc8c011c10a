/*
 * Three int ids, SHI_Id and SCO_Id beside OFF_Id, each 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class NotificationsGetSubcontractorAlertNotificationDataParameter
{
    public int OFF_Id { get; set; }
    public int SHI_Id { get; set; }
    public int SCO_Id { get; set; }
}
