/*
 * Runs invoice and invoice-period operations as thin wrappers over named stored procedures called
 * through the injected database access object. Each public method carries MethodAccess attributes
 * naming the access object and level it requires. Most methods pass their arguments through
 * unchanged and return one of three things: a DataSet, a scalar converted by a Util helper, or
 * InvoiceHeader models loaded row by row. The one multi-step path is RecalculateInvoices. It first
 * deletes each invoice's rows in its own committed transaction and keeps the DEL_Id values each
 * delete returns. It then rebuilds each invoice through RecalculateInvoice, which reads the header
 * and dispatches on the period type to the invoice creator or a ManualInvoice.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Server.Interfaces.Economy.Invoices;
using NodaTime;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Specialized;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model.Economy.Invoices;

namespace Cyritia.Main.Server.Economy.Invoices
{

    /// <summary>
    /// Implements IInvoice and exposes the database access object through IDatabaseAccesssProperty.
    /// Every call in the class runs against that one object.
    /// </summary>
    public class Invoice : IInvoice, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Built in the constructor rather than injected. Only RecalculateInvoice uses it, for the
        /// Invoice, HalfMonth, FullMonth and Supplement period types.
        /// </summary>
        protected readonly IInvoiceCreator _invoiceCreator;
        protected readonly ICyritiaLogger _cyritiaLogger;

        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public Invoice(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
            // The creator gets the same logger and database access object as this class, so its
            // procedure calls go through the same access object.
            _invoiceCreator = new InvoiceCreator(cyritiaLogger, databaseAccess);
        }

        [MethodAccess(AOB_AccessObject.AOB_EDI_Edit, ACL_AccessLevel.Read)]
        public DataSet SearchInvoices(int OFF_Id, int REG_Id, Model.Economy.Invoices.Invoice.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly)
        {
            // Turns the nine SearchModes values into the mode strings the procedure expects. A
            // value outside these cases leaves _SearchMode null, and null is passed as the
            // SearchMode parameter.
            string _SearchMode = null;
            switch (SearchMode)
            {
                case Model.Economy.Invoices.Invoice.SearchModes.CustomerNo:
                    _SearchMode = "CUSCODE"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.CustomerName:
                    _SearchMode = "CUSNAME"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.PeriodNo:
                    _SearchMode = "INPID"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.InvoiceNo:
                    _SearchMode = "INVNO"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.NoDelivery:
                    _SearchMode = "DELID"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.FreightBillNo:
                    _SearchMode = "FREIGHTBILL"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.NoInterest:
                    _SearchMode = "NOINTEREST"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.NoReminder:
                    _SearchMode = "NOREMINDER"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.InvoicePeriodNumber:
                    _SearchMode = "PERIODNO"; break;
            }
            // REG_Id, DateFrom and DateTo go through NullIfZeroOrEmpty. OFF_Id, the mode string,
            // SearchKey and both flags are passed unchanged.
            return _databaseAccess.ExecuteDataSet("k2_inv_search_invoices", "OFF_Id", OFF_Id, "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id), "SearchMode", _SearchMode, "SearchKey", SearchKey, "DateFrom", _databaseAccess.NullIfZeroOrEmpty(DateFrom), "DateTo", _databaseAccess.NullIfZeroOrEmpty(DateTo), "OpenOnly", OpenOnly, "UnpaidOnly", UnpaidOnly);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public List<InvoiceHeader> SearchInvoicesNew(int OFF_Id, int REG_Id, Model.Economy.Invoices.Invoice.SearchModes SearchMode, string SearchKey, DateTime DateFrom, DateTime DateTo, bool OpenOnly, bool UnpaidOnly)
        {
            // Uses the same mode-to-string table as SearchInvoices. If a SearchModes value is
            // added, both switches need the new case, or the new mode reaches the procedure as
            // null.
            string searchStorMode = null;
            switch (SearchMode)
            {
                case Model.Economy.Invoices.Invoice.SearchModes.CustomerNo:
                    searchStorMode = "CUSCODE"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.CustomerName:
                    searchStorMode = "CUSNAME"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.PeriodNo:
                    searchStorMode = "INPID"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.InvoiceNo:
                    searchStorMode = "INVNO"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.NoDelivery:
                    searchStorMode = "DELID"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.FreightBillNo:
                    searchStorMode = "FREIGHTBILL"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.NoInterest:
                    searchStorMode = "NOINTEREST"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.NoReminder:
                    searchStorMode = "NOREMINDER"; break;
                case Model.Economy.Invoices.Invoice.SearchModes.InvoicePeriodNumber:
                    searchStorMode = "PERIODNO"; break;
            }
            // Same parameters and wrapping as SearchInvoices, but calls the _new procedure, and
            // only the first result table is read.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_inv_search_invoices_new", "OFF_Id", OFF_Id, "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id), "SearchMode", searchStorMode, "SearchKey", SearchKey, "DateFrom", _databaseAccess.NullIfZeroOrEmpty(DateFrom), "DateTo", _databaseAccess.NullIfZeroOrEmpty(DateTo), "OpenOnly", OpenOnly, "UnpaidOnly", UnpaidOnly);
            var list = new List<InvoiceHeader>();
            // Each row of the first table becomes one InvoiceHeader filled by Load, in row order.
            // A result table with no rows gives an empty list.
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var item = new InvoiceHeader();
                item.Load(dr);
                list.Add(item);
            }
            return list;
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Print, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AOB_Accounting_Lead, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AOB_EDI_Edit, ACL_AccessLevel.Read)]
        public InvoiceReport GetReportForInvoice(int OFF_Id, int INH_Id, int IRT_Id)
        {
            // IRT_Id goes through NullIfZeroOrEmpty, while OFF_Id and INH_Id are passed as given.
            // ExecuteModel maps the result into an InvoiceReport.
            return _databaseAccess.ExecuteModel<InvoiceReport>("k2_inv_get_report_for_invoice", 
                "OFF_Id", OFF_Id,
                "INH_Id", INH_Id,
                "IRT_Id", _databaseAccess.NullIfZeroOrEmpty(IRT_Id));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Print, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AOB_Accounting_Lead, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AOB_EDI_Edit, ACL_AccessLevel.Read)]
        public List<(int DEL_Id, int REP_Id)> GetReportForFreightBill(int OFF_Id, int INH_Id, List<int> DEL_Ids)
        {
            // Return empty list if no DEL_Ids
            if (DEL_Ids == null || DEL_Ids.Count == 0)
                return new List<(int DEL_Id, int REP_Id)>();

            // Create DataTable with unique DEL_Ids using LINQ
            var deliveryIdTable = new DataTable();
            // The column is one int named XXX_Id to fit the "tabletype:Id" table-valued parameter
            // passed below. Duplicates are removed before filling the table, so each delivery is
            // sent only once.
            deliveryIdTable.Columns.Add("XXX_Id", typeof(int));
            
            // Distinct keeps the first occurrence of each id in input order. For example, DEL_Ids
            // [5, 3, 5] fills the table with rows 5 and 3.
            var uniqueDelIds = DEL_Ids.Distinct();
            foreach (var delId in uniqueDelIds)
            {
                deliveryIdTable.Rows.Add(delId);
            }

            DataSet ds = _databaseAccess.ExecuteDataSet("k2_inv_get_report_for_freight_bill", 
                "OFF_Id", OFF_Id,
                "INH_Id", INH_Id,
                "DEL_Ids=tabletype:Id", deliveryIdTable);

            // Map results to List<(DEL_Id, REP_Id)>
            if (Util.DataSetEmpty(ds))
                return new List<(int DEL_Id, int REP_Id)>();

            // The list has one tuple per returned row, in row order, and not one per requested id.
            // DEL_Id is cast directly, so that column must hold a non-null int. REP_Id goes
            // through CheckForNullInteger.
            var result = ds.Tables[0].Rows.Cast<DataRow>()
                .Select(dr => (
                    DEL_Id: (int)dr["DEL_Id"],
                    REP_Id: Util.CheckForNullInteger(dr["REP_Id"])
                ))
                .ToList();

            return result;
        }

        [MethodAccess(AOB_AccessObject.AOB_Period_Edit, ACL_AccessLevel.Read)]
        public List<InvoiceHeader> GetPeriodInvoices(int OFF_Id, int INP_Id)
        {
            // Loads headers from the first result table the same way as SearchInvoicesNew. No rows
            // gives an empty list.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_inv_get_period_invoices", "OFF_Id", OFF_Id, "INP_Id", INP_Id);
            var list = new List<InvoiceHeader>();
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var item = new InvoiceHeader();
                item.Load(dr);
                list.Add(item);
            }
            return list;
        }

        [MethodAccess(AOB_AccessObject.AOB_Period_Edit, ACL_AccessLevel.Read)]
        public DataSet GetInvoicePeriods(int OFF_Id, int REG_Id, int IPT_Id, bool LatestOnly)
        {
            // Only REG_Id is wrapped with NullIfZeroOrEmpty. IPT_Id and LatestOnly are passed as
            // given.
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_inv_get_invoice_periods",
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "IPT_Id", IPT_Id,
                "LatestOnly", LatestOnly);
            return ds;
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public DataSet CheckPeriodCorrectionLimit(int OFF_Id, int INP_Id, int USR_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_check_period_correction_limit", "OFF_Id", OFF_Id, "INP_Id", INP_Id, "USR_Id", USR_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public DataSet CheckClosePeriod(int OFF_Id, int INP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_check_close_period", "OFF_Id", OFF_Id, "INP_Id", INP_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Delete)]
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Write)]
        public int CloseInvoicePeriodAfterAccounting(int OFF_Id, int INP_Id, int USR_Id)
        {
            // The scalar result is converted by CheckForNullInteger. This method lists both Delete
            // and Write on AOB_Invoice_Edit.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inv_close_invoice_period_after_accounting", "OFF_Id", OFF_Id, "INP_Id", INP_Id, "USR_Id", USR_Id));
        }

        /// <summary>
        /// Metoden lukker periode
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Delete)]
        public int CloseInvoicePeriod(int OFF_Id, int INP_Id, int ASC_Id, int USR_Id, string IPT_Name)
        {
            // 40 * 60 gives a 2400-second timeout for the close procedure, compared with the 120
            // seconds used for opening and deleting a period.
            ExecuteSettings executeSettings = new ExecuteSettings();
            executeSettings.TimeoutSeconds = 40 * 60;
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(executeSettings, "k2_inv_close_invoice_period", "OFF_Id", OFF_Id, "INP_Id", INP_Id, "ASC_Id", ASC_Id, "USR_Id", USR_Id, "IPT_Name", IPT_Name));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Delete)]
        public bool CheckOpenPeriod(int OFF_Id, int INP_Id)
        {
            // Returns true when the procedure's converted result is zero or negative. For example,
            // 0 gives true and 3 gives false.
            int result = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inv_check_open_period", "OFF_Id", OFF_Id, "INP_Id", INP_Id));
            return result <= 0;
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public bool CheckPrinted(int OFF_Id, int INP_Id, int INH_Id)
        {
            // INH_Id goes through NullIfZeroOrEmpty. The method returns true only for a converted
            // result above zero.
            int result = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inv_check_printed", "OFF_Id", OFF_Id, "INP_Id", INP_Id, "INH_Id", _databaseAccess.NullIfZeroOrEmpty(INH_Id)));
            return result > 0;
        }

        /// <summary>
        /// Metoden åbner perioden
        /// </summary>
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Delete)]
        public int OpenInvoicePeriod(int OFF_Id, int INP_Id, int USR_Id)
        {
            ExecuteSettings executeSettings = new ExecuteSettings();
            // 2 * 60 gives a 120-second timeout for reopening the period.
            executeSettings.TimeoutSeconds = 2 * 60;
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(executeSettings, "k2_inv_open_invoice_period", "OFF_Id", OFF_Id, "INP_Id", INP_Id, "USR_Id", USR_Id));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public DataSet GetInvoiceRelatedHeaders(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_get_invoice_related_headers", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public DataSet GetInvoiceRelatedInterestRows(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_get_invoice_related_interest_rows", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public DataSet GetInvoiceRelatedReminders(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_get_invoice_related_reminders", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Delete)]
        public bool CheckInvoiceSent(int OFF_Id, int INH_Id)
        {
            // The scalar is converted with CheckForNullBool, as in the other Check methods that
            // return bool.
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_inv_check_invoice_sent", "OFF_Id", OFF_Id, "INH_Id", INH_Id));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public bool CheckExistsLaterPeriods(int OFF_Id, int INP_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_inv_check_exists_later_periods", "OFF_Id", OFF_Id, "INP_Id", INP_Id));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public bool GetLaterInvoices(int OFF_Id, int INH_Id, int INP_Id, bool IncludeOpen)
        {
            // Returns a bool converted from the procedure's scalar, not a list of invoices.
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_inv_get_later_invoices", "OFF_Id", OFF_Id, "INH_Id", INH_Id, "INP_Id", INP_Id, "IncludeOpen", IncludeOpen));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public bool CheckPeriodSent(int OFF_Id, int INP_Id)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_inv_check_period_sent", "OFF_Id", OFF_Id, "INP_Id", INP_Id));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public DataSet GetPeriodRelatedPeriods(int OFF_Id, int INP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_get_period_related_periods", "OFF_Id", OFF_Id, "INP_Id", INP_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public DataSet GetPeriodRelatedReminderOccasions(int OFF_Id, int INP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_get_period_related_reminder_occasions", "OFF_Id", OFF_Id, "INP_Id", INP_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Delete)]
        public int DeleteInvoice(int OFF_Id, int INH_Id)
        {
            // The second argument, "Result", names the parameter whose value
            // ExecuteNonQueryParameterResult returns. That value is converted by
            // CheckForNullInteger.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteNonQueryParameterResult("k2_inv_delete_invoice", "Result", "OFF_Id", OFF_Id, "INH_Id", INH_Id));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Delete)]
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Write)]
        public int DeleteInvoicePeriod(int OFF_Id, int INP_Id)
        {
            ExecuteSettings executeSettings = new ExecuteSettings();
            executeSettings.TimeoutSeconds = 2 * 60;
            // Uses the same 120-second timeout as OpenInvoicePeriod.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(executeSettings, "k2_inv_delete_invoice_period", "OFF_Id", OFF_Id, "INP_Id", INP_Id));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit_Rows, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit_Rows, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Write)]
        public DataSet GetInvoiceHeaderData(int OFF_Id, int INH_Id)
        {
            // GetSingle and RecalculateInvoice both read this result, and both take only the first
            // row of the first table.
            return _databaseAccess.ExecuteDataSet("k2_inv_get_invoice_header_data", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Types_View, ACL_AccessLevel.Read)]
        public DataSet GetInvoiceBasicData(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_get_invoice_basic_data", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Accounting_Lead, ACL_AccessLevel.Read)]
        public DataSet GetInvoiceListWithAccounts(int OFF_Id, int INP_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_inv_get_invoice_list_with_accounts", "OFF_Id", OFF_Id, "INP_Id", INP_Id);
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public DateTime? GetInvoiceMaturityDate(int OFF_Id, int INH_Id)
        {
            // The scalar is converted to a nullable DateTime by CheckForNullableDate.
            return Util.CheckForNullableDate(_databaseAccess.ExecuteScalar("k2_inv_get_maturity_date", "OFF_Id", OFF_Id, "INH_Id", INH_Id));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public DateTime? SetInvoiceMaturityDate(int OFF_Id, int INH_Id, LocalDate INH_MaturityDate)
        {
            // The new date goes in as a NodaTime LocalDate. The procedure's scalar comes back as a
            // nullable DateTime through CheckForNullableDate.
            return Util.CheckForNullableDate(_databaseAccess.ExecuteScalar("k2_inv_set_maturity_date", "OFF_Id", OFF_Id, "INH_Id", INH_Id, "INH_MaturityDate", INH_MaturityDate));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public bool? SetNoInterest(int OFF_Id, int INH_Id, bool INH_NoInterest)
        {
            // Whatever the procedure returns as a scalar is converted by CheckForNullBool.
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_inv_set_no_interest", "OFF_Id", OFF_Id, "INH_Id", INH_Id, "INH_NoInterest", INH_NoInterest));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public bool? SetNoReminder(int OFF_Id, int INH_Id, bool INH_NoReminder)
        {
            return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_inv_set_no_reminder", "OFF_Id", OFF_Id, "INH_Id", INH_Id, "INH_NoReminder", INH_NoReminder));
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Write)]
        public int SaveInvoicePrintLog(int OFF_Id, int IEL_Id, int IEL_INH_Id, int IEL_USR_Id, System.DateTime IEL_LogTime)
        {
            // The log time is passed as a System.DateTime. The procedure's scalar is converted to
            // int.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inv_save_invoice_print_log", "OFF_Id", OFF_Id, "IEL_Id", IEL_Id, "IEL_INH_Id", IEL_INH_Id, "IEL_USR_Id", IEL_USR_Id, "IEL_LogTime", IEL_LogTime));
        }

        /// <summary>
        /// Deletes one invoice's rows in a transaction that belongs to this call alone. It returns
        /// the procedure's DataSet, whose first table RecalculateInvoices reads for DEL_Id values.
        /// Because the commit happens before the method returns, the deleted rows stay gone even if
        /// a later rebuild fails.
        /// </summary>
        private DataSet DeleteInvoiceRows(int OFF_Id, int INH_Id)
        {
            // Each call opens a new connection, so deletes for different invoices commit or roll
            // back independently.
            var transaction = _databaseAccess.OpenNewConnectionAndBeginTransaction();
            if (transaction == null)
                return null;
            try
            {
                // The transaction travels in ExecuteSettings so the delete procedure runs inside
                // it. The commit on the next line only runs if the procedure does not throw.
                var result = _databaseAccess.ExecuteDataSet(new ExecuteSettings { Transaction = transaction }, "k2_inv2_delete_invoice_rows", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
                _databaseAccess.CommitTransactionAndCloseConnection(transaction);
                return result;
            }
            catch (Exception _e)
            {
                // The exception is logged with an empty message and the transaction is rolled
                // back. The exception is not rethrown; the null return is the caller's only
                // failure signal.
                _cyritiaLogger.LogError(_e, "");
                _databaseAccess.RollbackTransactionAndCloseConnection(transaction);
                return null;
            }
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit_Rows, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit_Rows, ACL_AccessLevel.Write)]
        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Write)]
        public bool RecalculateInvoices(int OFF_Id, List<int> invoiceIds, int USR_Id)
        {
            // Any exception, whether from the delete pass or the recalculation pass, is logged and
            // reported as false. Each DeleteInvoiceRows call commits its own transaction, so every
            // invoice whose rows were deleted is still rebuilt when a later step fails.
            bool ok = true;
            try
            {
                // Maps each invoice id to the DEL_Id values taken from its deleted rows. The
                // rebuild pass hands these to RecalculateInvoice.
                var h_del_ids = new Dictionary<int, List<int>>();
                foreach (int invoiceId in invoiceIds)
                {
                    var del_ids = DeleteInvoiceRows(OFF_Id, invoiceId);
                    // DeleteInvoiceRows returns null when no transaction could be opened or the
                    // procedure failed. In that case no further rows are deleted, the invoices
                    // already deleted are rebuilt, and false is returned.
                    if (del_ids == null) { ok = false; break; }
                    // Starts a fresh list for this id. If invoiceIds holds the same id twice, its
                    // rows are deleted twice and only the ids from the second delete are kept.
                    h_del_ids[invoiceId] = [];
                    foreach (DataRow dr in del_ids.Tables[0].Rows)
                    {
                        // DEL_Id is cast directly, so a null in that column throws.
                        h_del_ids[invoiceId].Add((int)dr["DEL_Id"]);
                    }
                }
                // Rebuilding starts only after the whole delete pass. Ids without a dictionary
                // entry are skipped: the one whose delete failed and all ids after it. Duplicate
                // ids in invoiceIds are rebuilt once per occurrence.
                foreach (int invoiceId in invoiceIds)
                {
                    if (!h_del_ids.ContainsKey(invoiceId)) continue;
                    // Each rebuild has its own try, so one failing invoice sets ok to false
                    // without stopping the rebuild of the others.
                    try
                    {
                        RecalculateInvoice(OFF_Id, invoiceId, USR_Id, h_del_ids[invoiceId]);
                    }
                    catch (Exception _e)
                    {
                        _cyritiaLogger.LogError(_e, "");
                        ok = false;
                    }
                }
                return ok;
            }
            catch (Exception _e)
            {
                // An exception thrown while filling h_del_ids reaches this catch, and the method
                // returns false before the rebuild loop runs.
                _cyritiaLogger.LogError(_e, "");
                return false;
            }
        }

        [MethodAccess(AOB_AccessObject.AOB_Period_Edit, ACL_AccessLevel.Read)]
        public InvoiceHeader GetSingle(int OFF_Id, int INH_Id)
        {
            // Builds a header from the first row of GetInvoiceHeaderData. With no row, Rows[0]
            // throws IndexOutOfRangeException.
            var invoiceHeader = new InvoiceHeader();
            var data = GetInvoiceHeaderData(OFF_Id, INH_Id);
            var dr = data.Tables[0].Rows[0];

            // The direct casts for the ids, text, both fees and the customer reference need
            // non-null columns of exactly those types. The other fields go through the
            // CheckForNull helpers.
            invoiceHeader.INH_Id = (int)dr["INH_Id"];
            invoiceHeader.INH_CUS_Id = (int)dr["INH_CUS_Id"];
            invoiceHeader.INH_INP_Id = (int)dr["INH_INP_Id"];
            invoiceHeader.INH_INH_Id_Referer = Util.CheckForNullInteger(dr["INH_INH_Id_Referer"]);
            invoiceHeader.INH_RPT_Id = Util.CheckForNullInteger(dr["INH_RPT_Id"]);
            invoiceHeader.INH_InvoiceDate = Util.CheckForNullLocalDate(dr["INH_InvoiceDate"]);
            invoiceHeader.INH_ValueDate = Util.CheckForNullLocalDate(dr["INH_ValueDate"]);
            // The accounting date uses the nullable LocalDate helper here, while
            // RecalculateInvoice reads the same column with the non-nullable helper.
            invoiceHeader.INH_AccountingDate = Util.CheckForNullableLocalDate(dr["INH_AccountingDate"]);
            invoiceHeader.INH_Text = (string)dr["INH_Text"];
            invoiceHeader.INH_InvAdmFee_Standard = (decimal)dr["INH_InvAdmFee_Standard"];
            invoiceHeader.INH_InvAdmFee_Customer = (decimal)dr["INH_InvAdmFee_Customer"];
            invoiceHeader.INH_InvoiceNo = Util.CheckForNullInteger(dr["INH_InvoiceNo"]);
            invoiceHeader.INH_Reference_Customer = (string)dr["INH_Reference_Customer"];

            return invoiceHeader;
        }

        /// <summary>
        /// Rebuilds one invoice whose rows were already deleted. It reads the stored header,
        /// derives the flags, and dispatches on the period type of the header row.
        /// </summary>
        private void RecalculateInvoice(int OFF_Id, int INH_Id, int USR_Id, List<int> oldRowDeliveryIds)
        {
            var data = GetInvoiceHeaderData(OFF_Id, INH_Id);
            var dr = data.Tables[0].Rows[0];

            var manualInvoice = new ManualInvoice(_databaseAccess);
            var correctionInvoice = new CorrectionInvoice(_databaseAccess);

            // Gather old fixed data
            int INH_CUS_Id = (int)dr["INH_CUS_Id"];
            int INH_INP_Id = (int)dr["INH_INP_Id"];
            int INH_INH_Id_Referer = Util.CheckForNullInteger(dr["INH_INH_Id_Referer"]);
            // The stored RPT id is cast to RPT_ReferencePricingUnitType here and cast back to int
            // when passed to CreateInvoice.
            var INH_RPT_Id = (RPT_ReferencePricingUnitType)Util.CheckForNullInteger(dr["INH_RPT_Id"]);
            LocalDate INH_InvoiceDate = Util.CheckForNullLocalDate(dr["INH_InvoiceDate"]);
            LocalDate INH_ValueDate = Util.CheckForNullLocalDate(dr["INH_ValueDate"]);
            // Reads the accounting date with the non-nullable helper, unlike GetSingle.
            LocalDate INH_AccountingDate = Util.CheckForNullLocalDate(dr["INH_AccountingDate"]);
            string INH_Text = (string)dr["INH_Text"];

            int IF_ADM;
            // IF_ADM is 1 if either fee is positive, otherwise -1 if the standard fee is negative,
            // otherwise 0. For example, standard 25 gives 1; standard 0 with customer 10 gives 1;
            // standard -5 with customer 10 gives 1, because the positive test runs first; standard
            // -5 with customer 0 gives -1; standard 0 with customer -3 gives 0.
            if ((decimal)dr["INH_InvAdmFee_Standard"] > 0m || (decimal)dr["INH_InvAdmFee_Customer"] > 0m) IF_ADM = 1;
            else if ((decimal)dr["INH_InvAdmFee_Standard"] < 0m) IF_ADM = -1;
            else IF_ADM = 0;

            // These three columns are cast straight to bool, so each must be non-null.
            bool IF_DEL = (bool)dr["INH_SpecificOrders"];
            bool IF_CON = (bool)dr["INH_ConstructionOnly"];
            bool IF_COR = (bool)dr["INH_InvoiceCorrection"];

            // The period type comes from INP_IPT_Id in the header data. A value matching none of
            // these cases leaves the invoice with its rows deleted and nothing rebuilt.
            switch ((IPT_InvoicePeriodType)dr["INP_IPT_Id"])
            {
                case IPT_InvoicePeriodType.Invoice:
                case IPT_InvoicePeriodType.HalfMonth:
                case IPT_InvoicePeriodType.FullMonth:
                case IPT_InvoicePeriodType.Supplement:
                    if (IF_DEL)
                    {
                        // The clear runs first, then each DEL_Id from this invoice's deleted rows
                        // is set, and both steps finish before CreateInvoice runs. This happens
                        // only when INH_SpecificOrders is true.
                        _invoiceCreator.ClearDeliveryDirectInvoice(OFF_Id);
                        foreach (int id in oldRowDeliveryIds)
                            _invoiceCreator.SetDeliveryDirectInvoice(OFF_Id, id);
                    }
                    // Passes the existing INH_Id along with the stored header values and derived
                    // flags. The trailing zeros and nulls are passed exactly as written.
                    _invoiceCreator.CreateInvoice(OFF_Id, INH_CUS_Id, INH_INP_Id, USR_Id, INH_INH_Id_Referer, (int)INH_RPT_Id, INH_InvoiceDate, INH_ValueDate, INH_AccountingDate, INH_Text, IF_ADM, IF_DEL, IF_CON, IF_COR, INH_Id, 0, 0, 0, 0, null, null, null);
                    break;
                case IPT_InvoicePeriodType.ManualInvoice:
                    // Manual invoices get only the customer, the admin-fee flag, the text and the
                    // invoice date. The boolean argument is false here and true for
                    // ManualCorrectionInvoice.
                    manualInvoice.CompleteInvoiceHeader(OFF_Id, INH_Id, INH_CUS_Id, false, IF_ADM, INH_Text, INH_InvoiceDate);
                    break;
                case IPT_InvoicePeriodType.ManualCorrectionInvoice:
                    manualInvoice.CompleteInvoiceHeader(OFF_Id, INH_Id, INH_CUS_Id, true, IF_ADM, INH_Text, INH_InvoiceDate);
                    break;
            }
        }

        [MethodAccess(AOB_AccessObject.AOB_Invoice_Edit, ACL_AccessLevel.Read)]
        public int GetRegionForInvoice(int OFF_Id, int INH_Id)
        {
            // The procedure's scalar is returned as an int through CheckForNullInteger.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inv_get_region_for_invoice", "OFF_Id", OFF_Id, "INH_Id", INH_Id));
        }

        [MethodAccess(AOB_AccessObject.AOB_Period_Edit, ACL_AccessLevel.Read)]
        public int CheckInvoiceOwnership(int OFF_Id, int CUS_Id, int INH_Id)
        {
            // Passes OFF_Id, CUS_Id and INH_Id unchanged and returns the procedure's scalar
            // converted to int.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_inv_check_ownership_for_invoice", "OFF_Id", OFF_Id, "CUS_Id", CUS_Id, "INH_Id", INH_Id));
        }
    }
}
