/*
 * Holds OFF_Id, NOT_Id and a NOT_Active flag defaulting to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class NotificationTypeSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int NOT_Id { get; set; }
        public bool NOT_Active { get; set; }
    }
}
