/*
 * Holds OFF_Id and TFR_Id with the TFR_Active flag; unset values read 0 or false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TimeFailureReasonSetActiveParameter
    {
        public int OFF_Id { get; set; }
        public int TFR_Id { get; set; }
        public bool TFR_Active { get; set; }
    }
}
