/*
 * Holds OFF_Id, USR_Id and the nullable UOS_DispatchRegions string, which may be left null.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingSaveDispatchRegionsParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public string? UOS_DispatchRegions { get; set; }
    }
}
