/*
 * Runs one stored procedure with the customer, date range, status and invoice-type filters and
 * builds an InvoiceSummary from the result. Every row of the first table becomes an Invoice, and a
 * second table, when there is one, supplies the advance total.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.ReportData.InvoiceSummaries;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Reports.Queries;

public class InvoiceSummary(IDatabaseAccess databaseAccess) : IInvoiceSummary
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    [MethodAccess(AOB_AccessObject.InvoiceSummary, ACL_AccessLevel.General)]
    [MethodAccess(AOB_AccessObject.InvoiceList, ACL_AccessLevel.General)]
    public Model.ReportData.InvoiceSummaries.InvoiceSummary GetInvoiceSummaryData(int OFF_Id, int CUS_Id, DateTime DateFrom, DateTime DateTo,
        bool ExpiredOnly, int ExpiredDays, bool IncludeOpen, bool IncludePayed, bool IncludeReminders,
        bool IPT_1_Invoice, bool IPT_2_Correction, bool IPT_3_Interest, bool IPT_4_Manual,
        bool IPT_5_ManualCorrection, bool IPT_6_Kickback, int REG_Id)
    {
        // Called without ExecuteSettings, unlike the credit note and invoice queries, which set
        // their own timeout.
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_repq_get_invoice_summary_data",
            "OFF_Id", OFF_Id,
            "CUS_Id", CUS_Id,
            "DateFrom", DateFrom,
            "DateTo", DateTo,
            "ExpiredOnly", ExpiredOnly,
            "ExpiredDays", ExpiredDays,
            "IncludeOpen", IncludeOpen,
            "IncludePayed", IncludePayed,
            "IncludeReminders", IncludeReminders,
            "IPT_1_Invoice", IPT_1_Invoice,
            "IPT_2_Correction", IPT_2_Correction,
            "IPT_3_Interest", IPT_3_Interest,
            "IPT_4_Manual", IPT_4_Manual,
            "IPT_5_ManualCorrection", IPT_5_ManualCorrection,
            "IPT_6_Kickback", IPT_6_Kickback,
            "REG_Id", REG_Id);
        List<Model.ReportData.InvoiceSummaries.Invoice> invLimInvoices = new();
        foreach (DataRow dr in ds.Tables[0].Rows)
        {
            invLimInvoices.Add(new Model.ReportData.InvoiceSummaries.Invoice(dr));
        }

        // The advance stays 0 unless the DataSet has exactly two tables; with one table or with
        // three it is not read. TotalAdvance comes from the first row of the second table, so that
        // table is expected to hold at least one row.
        decimal advance = 0;
        if (ds.Tables.Count == 2)
        {
            advance = Util.CheckForNullDecimal(ds.Tables[1].Rows[0]["TotalAdvance"]);
        }

        return new Model.ReportData.InvoiceSummaries.InvoiceSummary(invLimInvoices, advance);
    }
}
