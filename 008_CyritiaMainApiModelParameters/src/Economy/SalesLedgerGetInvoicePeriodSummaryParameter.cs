/*
 * Carries OFF_Id and REG_Id; the TimePeriod variant adds a DateFrom–DateTo range.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetInvoicePeriodSummaryParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
    }
}
