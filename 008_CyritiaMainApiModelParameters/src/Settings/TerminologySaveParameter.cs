/*
 * Holds OFF_Id, DTU_DTT_Id and three strings: DTU_Tag, DTU_Format and DTU_Value. With default!,
 * each string stays null until assigned even though its type is non-nullable, and both integers
 * start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Settings
{
    public class TerminologySaveParameter
    {
        public int OFF_Id { get; set; }
        public string DTU_Tag { get; set; } = default!;
        public string DTU_Format { get; set; } = default!;
        public int DTU_DTT_Id { get; set; } = default!;
        public string DTU_Value { get; set; } = default!;
    }
}
