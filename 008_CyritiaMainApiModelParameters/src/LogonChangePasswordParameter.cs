/*
 * Holds OFF_Id, USR_Id and the OldPassword and NewPassword strings as plain settable properties.
 */
namespace Cyritia.Main.Api.Model.Parameters
{
    public class LogonChangePasswordParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public string OldPassword { get; set; }
        public string NewPassword { get; set; }
    }
}
