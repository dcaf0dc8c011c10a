/*
 * Declares one query that returns an InvoiceSummary for CUS_Id and a date range. ExpiredDays pairs
 * with ExpiredOnly, the Include flags select statuses, the IPT_1 to IPT_6 flags select invoice
 * types, and REG_Id is passed last.
 */
using Cyritia.Main.Model.ReportData.InvoiceSummaries;

namespace Cyritia.Main.Server.Interfaces.Reports.Queries
{
    public interface IInvoiceSummary
    {
        InvoiceSummary GetInvoiceSummaryData(int OFF_Id, int CUS_Id, DateTime DateFrom,
            DateTime DateTo, bool ExpiredOnly, int ExpiredDays, bool IncludeOpen,
            bool IncludePayed, bool IncludeReminders, bool IPT_1_Invoice, bool IPT_2_Correction,
            bool IPT_3_Interest, bool IPT_4_Manual, bool IPT_5_ManualCorrection,
            bool IPT_6_Kickback, int REG_Id);
    }
}
