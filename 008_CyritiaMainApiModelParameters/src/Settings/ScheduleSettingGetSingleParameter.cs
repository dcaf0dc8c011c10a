/*
 * Holds OFF_Id and SHS_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class ScheduleSettingGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int SHS_Id { get; set; }
    }
}
