/*
 * Holds OFF_Id, EMP_Id, VHC_Id and SCO_Id with a StartDate and EndDate as NodaTime LocalDate
 * values; no order between the dates is enforced here.
 */
using NodaTime;

namespace Cyritia.Main.Api.Model.Parameters.Prices
{
    public class PriceGetResourceValuesForPeriodParameter
    {
        public int OFF_Id { get; set; }
        public int EMP_Id { get; set; }
        public int VHC_Id { get; set; }
        public int SCO_Id { get; set; }
        public LocalDate StartDate { get; set; }
        public LocalDate EndDate { get; set; }
    }
}
