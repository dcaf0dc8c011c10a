/*
 * Wraps one NotificationType model in mod, null until assigned, and has no OFF_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class NotificationTypeSaveParameter
    {
        public Cyritia.Main.Model.NotificationType mod { get; set; }
    }
}
