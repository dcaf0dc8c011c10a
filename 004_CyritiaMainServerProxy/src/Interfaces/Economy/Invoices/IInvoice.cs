namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using Cyritia.Main.Model;
    using Cyritia.Main.Model.Economy.Invoices;
    using NodaTime;

    /// <summary>
    /// Central invoice operations per office: searching, invoice period open, close and delete,
    /// per-invoice flags and dates, print logging and recalculation.
    /// </summary>
    public interface IInvoice
    {
        /// <summary>
        /// Returns whether a transaction was started. Period close, open and delete change many
        /// rows, so run them inside one transaction.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        DataSet GetAllAccountingSchemes(int OFF_Id);

        /// <summary>
        /// Search from multiple operations.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="SearchMode">Search mode. One of 0:= All, 1:= Contract, 2:= Customer, 3:= Invoice</param>
        /// <param name="SearchKey">Search key, can be customer code, contract, invoice period, invoice number</param>
        /// <param name="DateFrom">From date</param>
        /// <param name="DateTo">To date</param>
        /// <param name="OpenOnly">If 1, only open invoices are returned</param>
        /// <param name="UnpaidOnly">If 1, only non payed invoices are returned</param>
        /// <returns></returns>
        DataSet SearchInvoices(int OFF_Id, int REG_Id, Invoice.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly);

        /// <summary>
        /// IRT_Id selects which report is produced for the invoice.
        /// </summary>
        DataSet GetReportForInvoice(int OFF_Id, int INH_Id, int IRT_Id);

        int GetReportForFreightBill(int OFF_Id, int INH_Id);

        /// <summary>
        /// LatestOnly limits the result to the most recent period. IPT_Id filters by invoice
        /// nature.
        /// </summary>
        DataSet GetInvoicePeriods(int OFF_Id, int REG_Id, int IPT_Id, bool LatestOnly);

        /// <summary>
        /// Resolves the period that an invoice belongs to.
        /// </summary>
        int GetInvoicePeriodId(int OFF_Id, int INH_Id);

        DataSet GetAllRegions(int OFF_Id);

        /// <summary>
        /// Checks the period against the correction limits, for the given user.
        /// </summary>
        DataSet CheckPeriodCorrectionLimit(int OFF_Id, int INP_Id, int USR_Id);

        /// <summary>
        /// Check to run before CloseInvoicePeriod. Its result comes back as a DataSet.
        /// </summary>
        DataSet CheckClosePeriod(int OFF_Id, int INP_Id);

        // Invoice Registration
        int CloseInvoicePeriodAfterAccounting(int OFF_Id, int INP_Id, int USR_Id);

        /// <summary>
        /// Closes the period under accounting scheme ASC_Id. Returns an int status rather than a
        /// bool.
        /// </summary>
        int CloseInvoicePeriod(int OFF_Id, int INP_Id, int ASC_Id, int USR_Id, string IPT_Name);

        /// <summary>
        /// True when the period is still open.
        /// </summary>
        bool CheckOpenPeriod(int OFF_Id, int INP_Id);

        /// <summary>
        /// INH_Id narrows the printed check within the period to a single invoice.
        /// </summary>
        bool CheckPrinted(int OFF_Id, int INP_Id, int INH_Id);

        // Invoice Registration
        int OpenInvoicePeriod(int OFF_Id, int INP_Id, int USR_Id);

        /// <summary>
        /// Related headers of one invoice. The two following methods return its interest rows and
        /// its reminders.
        /// </summary>
        DataSet GetInvoiceRelatedHeaders(int OFF_Id, int INH_Id);

        DataSet GetInvoiceRelatedInterestRows(int OFF_Id, int INH_Id);

        DataSet GetInvoiceRelatedReminders(int OFF_Id, int INH_Id);

        /// <summary>
        /// Sent state of a single invoice. CheckPeriodSent answers the same question for a whole
        /// period.
        /// </summary>
        bool CheckInvoiceSent(int OFF_Id, int INH_Id);

        /// <summary>
        /// True when later periods exist. Use it before changing an older period.
        /// </summary>
        bool CheckExistsLaterPeriods(int OFF_Id, int INP_Id);

        /// <summary>
        /// IncludeOpen also counts invoices that are still in open periods. Returns a bool, not the
        /// list.
        /// </summary>
        bool GetLaterInvoices(int OFF_Id, int INH_Id, int INP_Id, bool IncludeOpen);

        bool CheckPeriodSent(int OFF_Id, int INP_Id);

        DataSet GetPeriodRelatedPeriods(int OFF_Id, int INP_Id);

        /// <summary>
        /// Reminder occasions tied to the period, for checking before changes to it.
        /// </summary>
        DataSet GetPeriodRelatedReminderOccasions(int OFF_Id, int INP_Id);

        /// <summary>
        /// Returns an int status rather than a bool.
        /// </summary>
        int DeleteInvoice(int OFF_Id, int INH_Id);

        /// <summary>
        /// Removes a whole period. Returns an int status.
        /// </summary>
        int DeleteInvoicePeriod(int OFF_Id, int INP_Id);

        DataSet GetInvoiceHeaderData(int OFF_Id, int INH_Id);

        DataSet GetInvoiceBasicData(int OFF_Id, int INH_Id);

        DataSet GetInvoiceListWithAccounts(int OFF_Id, int INP_Id);

        /// <summary>
        /// Null when no maturity date is stored.
        /// </summary>
        DateTime? GetInvoiceMaturityDate(int OFF_Id, int INH_Id);

        /// <summary>
        /// Takes a NodaTime LocalDate but returns a DateTime?, so convert when comparing the two.
        /// </summary>
        DateTime? SetInvoiceMaturityDate(int OFF_Id, int INH_Id, LocalDate INH_MaturityDate);

        /// <summary>
        /// Returns the stored flag, or null.
        /// </summary>
        bool? SetNoInterest(int OFF_Id, int INH_Id, bool INH_NoInterest);

        /// <summary>
        /// Returns the stored flag, or null.
        /// </summary>
        bool? SetNoReminder(int OFF_Id, int INH_Id, bool INH_NoReminder);

        /// <summary>
        /// Creates new or updates existing printing log and updates invoice print count.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="IEL_Id">Invoice Export Print Log Id to be saved</param>
        /// <param name="IEL_INH_Id">Invoice Header Id</param>
        /// <param name="IEL_USR_Id">LogIn User Id</param>
        /// <param name="IEL_LogTime"> Should be set to UtcNow. Only connection for wide time info </param>
        /// <returns>Invoice Export Print Log Id</returns>
        int SaveInvoicePrintLog(int OFF_Id, int IEL_Id, int IEL_INH_Id, int IEL_USR_Id, DateTime IEL_LogTime);

        /// <summary>
        /// Recalculates several invoices in one call on behalf of USR_Id.
        /// </summary>
        bool RecalculateInvoices(int OFF_Id, List<int> invoiceIds, int USR_Id);

        InvoiceHeader GetSingle(int OFF_Id, int INH_Id);

        int GetRegionForInvoice(int OFF_Id, int INH_Id);

        /// <summary>
        /// Returns an int, not a bool, for the customer and invoice pair.
        /// </summary>
        int CheckInvoiceOwnership(int OFF_Id, int CUS_Id, int INH_Id);

        /// <summary>
        ///   Calls a stored procedure (procInsertInvoiceFake) that inserts
        ///   new record into the invoice table.
        /// </summary>
		/// <returns>The id of the created row.</returns>
		int CreateFakeInvoice(int OFF_Id, int USR_Id, LocalDate INH_InvoiceDate, LocalDate INH_MaturityDate, int INH_InvoiceNo, string INH_ExternalInvoiceNo, decimal INH_Total, decimal INH_Tax, decimal INH_PayAmount, int DEL_Id, int IPT_Id);
    }
}
