/*
 * Holds OFF_Id and TFR_Id as settable integers, each 0 until it is assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TimeFailureReasonDeleteParameter
    {
        public int OFF_Id { get; set; }
        public int TFR_Id { get; set; }
    }
}
