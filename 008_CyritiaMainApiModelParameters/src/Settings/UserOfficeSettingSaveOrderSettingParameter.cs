/*
 * Holds three settable integers, OFF_Id, USR_Id and OSE_Id, each 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingSaveOrderSettingParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public int OSE_Id { get; set; }
    }
}
