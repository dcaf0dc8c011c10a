/*
 * Holds three settable integers, OFF_Id, USR_Id and REG_Id, each 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingSaveRegionSettingParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public int REG_Id { get; set; }
    }
}
