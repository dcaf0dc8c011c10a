/*
 * Holds OFF_Id, USR_Id and a USR_Active flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings.Access
{
    public class AccessManagerSetUserActiveParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public bool USR_Active { get; set; }

    }
}
