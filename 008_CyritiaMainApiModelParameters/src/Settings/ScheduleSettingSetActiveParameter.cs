/*
 * Holds OFF_Id and SHS_Id with the SHS_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ScheduleSettingSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int SHS_Id { get; set; }
        public bool SHS_Active { get; set; }
    }
}
