/*
 * Holds OFF_Id, SYS_Id and the Up flag; unset integers read 0 and Up reads false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class SystemSettingsChangeOrderParameter
    {
        public int OFF_Id { get; set; }
        public int SYS_Id { get; set; }
        public bool Up { get; set; }
    }
}
