/*
 * Holds only OFF_Id, a settable integer that reads 0 when left unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TimeFailureReasonGetNewParameter
    {
        public int OFF_Id { get; set; }
    }
}
