/*
 * Three int ids, all defaulting to 0 when a caller leaves them unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Dispatching;

public class NotificationsGetNotificationDataParameter
{
    public int OFF_Id { get; set; }
    public int NOR_Id { get; set; }
    public int XXX_Id { get; set; }
}
