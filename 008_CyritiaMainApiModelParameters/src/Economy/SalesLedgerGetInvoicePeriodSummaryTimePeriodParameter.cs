/*
 * Holds OFF_Id, REG_Id and a DateFrom–DateTo range; dates left unset remain DateTime.MinValue
 * rather than any current date.
 */
using System;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetInvoicePeriodSummaryTimePeriodParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
