/*
 * Holds three settable integers, OFF_Id, USR_Id and SFI_Id, each 0 when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class UserOfficeSettingSaveDispatchFilterParameter
    {
        public int OFF_Id { get; set; }
        public int USR_Id { get; set; }
        public int SFI_Id { get; set; }
    }
}
