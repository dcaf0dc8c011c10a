/*
 * Holds OFF_Id and SYS_Id with the SYS_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class SystemSettingsSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int SYS_Id { get; set; }
        public bool SYS_Active { get; set; }
    }
}
