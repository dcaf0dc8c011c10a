/*
 * Holds OFF_Id and NOT_Id, both integers defaulting to zero.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class NotificationTypeCheckDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int NOT_Id { get; set; }
    }
}
