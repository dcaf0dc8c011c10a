/*
 * Holds the DTU_Tag and DTU_Format strings and the integer DTU_DTT_Id. The strings are null until
 * set, and DTU_DTT_Id starts at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TerminologyDeleteUserValueParameter
    {
        public string DTU_Tag { get; set; } = default!;
        public string DTU_Format { get; set; } = default!;
        public int DTU_DTT_Id { get; set; } = default!;
    }
}
