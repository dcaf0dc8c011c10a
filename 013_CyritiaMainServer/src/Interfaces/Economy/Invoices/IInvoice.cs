/*
 * Covers the life of invoices and invoice periods: search, report lookup, opening and closing
 * periods, checks for sent, printed and later periods, deletion, header and basic data reads, and
 * edits to the maturity date and to the interest and reminder flags. Many checks return only a
 * bool, and many reads return an untyped DataSet. A caller normally asks the matching Check member
 * before closing, opening or deleting, because the interface does not enforce that order.
 */
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Model.Specialized;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoice
    {
        DataSet SearchInvoices(int OFF_Id, int REG_Id, Invoice.SearchModes SearchMode, string SearchKey,
            DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly);

        /// <summary>
        /// Takes the same filters as SearchInvoices, but returns typed InvoiceHeader objects
        /// instead of a DataSet.
        /// </summary>
        List<InvoiceHeader> SearchInvoicesNew(int OFF_Id, int REG_Id, Invoice.SearchModes SearchMode, string SearchKey,
              DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly);
        InvoiceReport GetReportForInvoice(int OFF_Id, int INH_Id, int IRT_Id);
        /// <summary>
        /// Returns one (DEL_Id, REP_Id) pair per matched delivery, so a report is picked for each
        /// delivery in DEL_Ids.
        /// </summary>
        List<(int DEL_Id, int REP_Id)> GetReportForFreightBill(int OFF_Id, int INH_Id, List<int> DEL_Ids);
        List<InvoiceHeader> GetPeriodInvoices(int OFF_Id, int INP_Id);
        DataSet GetInvoicePeriods(int OFF_Id, int REG_Id, int IPT_Id, bool LatestOnly);
        DataSet CheckPeriodCorrectionLimit(int OFF_Id, int INP_Id, int USR_Id);
        DataSet CheckClosePeriod(int OFF_Id, int INP_Id);
        int CloseInvoicePeriodAfterAccounting(int OFF_Id, int INP_Id, int USR_Id);
        /// <summary>
        /// Unlike CloseInvoicePeriodAfterAccounting, this member also takes ASC_Id and the period
        /// type name IPT_Name.
        /// </summary>
        int CloseInvoicePeriod(int OFF_Id, int INP_Id, int ASC_Id, int USR_Id, string IPT_Name);
        bool CheckOpenPeriod(int OFF_Id, int INP_Id);
        bool CheckPrinted(int OFF_Id, int INP_Id, int INH_Id);
        int OpenInvoicePeriod(int OFF_Id, int INP_Id, int USR_Id);
        DataSet GetInvoiceRelatedHeaders(int OFF_Id, int INH_Id);
        DataSet GetInvoiceRelatedInterestRows(int OFF_Id, int INH_Id);
        DataSet GetInvoiceRelatedReminders(int OFF_Id, int INH_Id);
        bool CheckInvoiceSent(int OFF_Id, int INH_Id);
        bool CheckExistsLaterPeriods(int OFF_Id, int INP_Id);
        /// <summary>
        /// Despite its name it returns a bool, not invoices; IncludeOpen widens the check to open
        /// periods.
        /// </summary>
        bool GetLaterInvoices(int OFF_Id, int INH_Id, int INP_Id, bool IncludeOpen);
        bool CheckPeriodSent(int OFF_Id, int INP_Id);
        DataSet GetPeriodRelatedPeriods(int OFF_Id, int INP_Id);
        DataSet GetPeriodRelatedReminderOccasions(int OFF_Id, int INP_Id);
        int DeleteInvoice(int OFF_Id, int INH_Id);
        int DeleteInvoicePeriod(int OFF_Id, int INP_Id);
        DataSet GetInvoiceHeaderData(int OFF_Id, int INH_Id);
        DataSet GetInvoiceBasicData(int OFF_Id, int INH_Id);
        DataSet GetInvoiceListWithAccounts(int OFF_Id, int INP_Id);
        DateTime? GetInvoiceMaturityDate(int OFF_Id, int INH_Id);
        /// <summary>
        /// Takes a NodaTime LocalDate but returns a System DateTime?, so callers have to convert
        /// between the two date types.
        /// </summary>
        DateTime? SetInvoiceMaturityDate(int OFF_Id, int INH_Id, LocalDate INH_MaturityDate);
        /// <summary>
        /// The nullable bool return gives a third state beyond true and false; the same applies to
        /// SetNoReminder.
        /// </summary>
        bool? SetNoInterest(int OFF_Id, int INH_Id, bool INH_NoInterest);
        bool? SetNoReminder(int OFF_Id, int INH_Id, bool INH_NoReminder);
        int SaveInvoicePrintLog(int OFF_Id, int IEL_Id, int IEL_INH_Id, int IEL_USR_Id, DateTime IEL_LogTime);
        bool RecalculateInvoices(int OFF_Id, List<int> invoiceIds, int USR_Id);
        InvoiceHeader GetSingle(int OFF_Id, int INH_Id);
        int GetRegionForInvoice(int OFF_Id, int INH_Id);
        /// <summary>
        /// Returns an int rather than a bool, given a CUS_Id and an INH_Id.
        /// </summary>
        int CheckInvoiceOwnership(int OFF_Id, int CUS_Id, int INH_Id);
    }
}
