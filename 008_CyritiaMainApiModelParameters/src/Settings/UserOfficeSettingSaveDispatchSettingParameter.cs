/*
 * Holds three settable integers, OFF_Id, USR_Id and SWG_Id, each 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingSaveDispatchSettingParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public int SWG_Id { get; set; }
    }
}
