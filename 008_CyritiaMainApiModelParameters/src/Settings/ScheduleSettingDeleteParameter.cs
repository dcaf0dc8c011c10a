/*
 * Holds OFF_Id and SHS_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ScheduleSettingDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int SHS_Id { get; set; }
    }
}
