/*
 * Summarises credits between startDate and endDate for supplier SUP_Id and SCO_Id; unlike the
 * other period requests, its date names are lower-case.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class PeriodSummaryGetCreditPeriodSummaryParameter
    {
        public int OFF_Id { get; set; }
        public DateTime startDate { get; set; }
        public DateTime endDate { get; set; }
        public int SUP_Id { get; set; }
        public int SCO_Id { get; set; }
    }
}
