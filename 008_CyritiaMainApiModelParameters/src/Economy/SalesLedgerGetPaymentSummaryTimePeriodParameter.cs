/*
 * Holds OFF_Id, REG_Id, DateFrom and DateTo, the same members as the invoice and supplier-bill
 * summary time-period parameters.
 */
using System;
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetPaymentSummaryTimePeriodParameter
    {
        public int OFF_Id { get; set; }
        public int REG_Id { get; set; }
        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
