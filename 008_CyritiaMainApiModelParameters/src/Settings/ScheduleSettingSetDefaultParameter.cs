/*
 * Holds OFF_Id and SHS_Id as settable integers, each reading 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ScheduleSettingSetDefaultParameter
    {
        public int OFF_Id { get; set; }
        public int SHS_Id { get; set; }
    }
}
