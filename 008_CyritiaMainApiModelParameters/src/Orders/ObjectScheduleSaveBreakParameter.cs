/*
 * Holds OFF_Id, OSC_Id and a from and until pair of nullable LocalDate values, so either end may
 * be null.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class ObjectScheduleSaveBreakParameter
    {
        public int OFF_Id { get; set; }
        public int OSC_Id { get; set; }
        public LocalDate? OSB_FromDate { get; set; }
        public LocalDate? OSB_UntilDate { get; set; }
    }
}
