/*
 * Holds OFF_Id and TFR_Id; either one reads 0 if the caller never sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TimeFailureReasonGetSingleParameter
    {
        public int OFF_Id { get; set; }
        public int TFR_Id { get; set; }
    }
}
