/*
 * A read-only reporting facade over the sales ledger. Every public method packs its arguments into
 * an object array of alternating parameter names and values, passes that array and a stored
 * procedure name to the injected IDatabaseAccess, and returns the resulting DataSet unchanged. The
 * methods come in families that share a procedure stem and differ in scope. One scope is an office
 * plus an optional register and a date range. The others are an office plus a single invoice
 * period (INP_Id), payment occasion (POC_Id), supplier bill period (SBP_Id) or export (SLE_Id).
 * The only state is the database access object set in the constructor, and no call depends on
 * another having run first.
 */
using System;
using System.Data;
using System.Linq;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Economy;

namespace Cyritia.Main.Server.Economy
{
    /// <summary>
    /// Represents the SalesLedger Class.
    /// </summary>
    public class SalesLedger : ISalesLedger, IDatabaseAccesssProperty
    {
        #region properties (including implements of IDatabaseAccesssProperty interface)
        /// <summary>
        /// Assigned once in the constructor and never reassigned, so every query on one instance
        /// goes through the same database access object, which DatabaseAccess also exposes.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;
        /// <summary>
        /// Gets encapsulated DatabaseAccess object.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;
        #endregion

        #region constructors
        /// <summary>
        /// Create an instance of the SalesLedger class.
        /// </summary>
        /// <param name="databaseAccess">Instance of database connection through which database stored procedures are called.</param>
        public SalesLedger(IDatabaseAccess databaseAccess)
        {
            // Stored without a null check, so a null argument is accepted here and only shows up
            // as a NullReferenceException on the first query call.
            _databaseAccess = databaseAccess;
        }
        #endregion

        #region methods
        #region transactions
        /// <summary>
        /// Gets a list of transactions between the specified dates.
        /// </summary>
        /// <param name="OFF_Id">Identifier for the Office.</param>
        /// <param name="REG_Id">Identifier for the Register.</param>
        /// <param name="DateFrom">Specifies the date from from which the ledger contains transactions.</param>
        /// <param name="DateTo">Specifies theh date until which the ledger contains transactions.</param>
        /// <param name="Invoices">Indicates whether invoices should be considered as transactions.</param>
        /// <param name="Payments">Indicates whether payments should be considered as transactions.</param>
        /// <param name="CreditNotes">Indicates whether credit notes should be considered as transactions.</param>
        /// <param name="ShowCustomerCurrency">Indicates whether amounts should be shown in the customer's currency.</param>
        /// <returns>DataSet with ledger transaction records.</returns>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetTransactions(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool Invoices, bool Payments, bool CreditNotes, bool ShowCustomerCurrency)
        {
            // The array is read as name/value pairs, so each name must sit directly before its
            // value. Here 8 pairs make 16 elements, and dropping one name would shift every later
            // value onto the wrong parameter. OFF_Id is passed as given, while REG_Id is routed
            // through NullIfZeroOrEmpty, which is the pattern every REG_Id in this class follows.
            // Invoices, Payments and CreditNotes are independent booleans, so any combination,
            // including all three false, reaches the procedure unchecked.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_transactions", new object[] {                 
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "Invoices", Invoices,
                "Payments", Payments,
                "CreditNotes", CreditNotes, 
                "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Scoped to one invoice period instead of a register and date range. INP_Id replaces
        /// REG_Id and both dates, and unlike REG_Id it is sent as passed, so a zero goes to the
        /// procedure as 0.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetTransactionsForInvoicePeriod(int OFF_Id, int INP_Id, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_transactions_for_invoice_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "INP_Id", INP_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Same shape as the invoice-period variant, with POC_Id selecting a payment occasion. Only
        /// three pairs (six elements) are sent.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetTransactionsForPaymentOccasion(int OFF_Id, int POC_Id, bool ShowCustomerCurrency)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_transactions_for_payment_occasion", new object[]{
                        "OFF_Id", OFF_Id,
                        "POC_Id", POC_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Scoped by supplier bill period. SBP_Id is sent raw, like INP_Id and POC_Id, and the
        /// procedure shares the transactions stem used by GetTransactions.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetTransactionsForSupplierBillPeriod(int OFF_Id, int SBP_Id, bool ShowCustomerCurrency)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_transactions_for_supplier_bill_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "SBP_Id", SBP_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }
        #endregion

        #region ledger
        /// <summary>
        /// Gets a ledger overview by date between the specified dates.
        /// </summary>
        /// <param name="OFF_Id">Identifier for the Office.</param>
        /// <param name="REG_Id">Identifier for the Register.</param>
        /// <param name="DateFrom">Specifies the date from from which the ledger contains transactions.</param>
        /// <param name="DateTo">Specifies theh date until which the ledger contains transactions.</param>
        /// <param name="Invoices">Indicates whether invoices should be considered as transactions.</param>
        /// <param name="Payments">Indicates whether payments should be considered as transactions.</param>
        /// <param name="CreditNotes">Indicates whether credit notes should be considered as transactions.</param>
        /// <param name="ShowCustomerCurrency">Indicates whether amounts should be shown in the customer's currency.</param>
        /// <returns>DataSet with ledger transaction records.</returns>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetLedger(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool Invoices, bool Payments, bool CreditNotes, bool ShowCustomerCurrency)
        {
            // Takes the same eight arguments as GetTransactions, in the same order and with the
            // same REG_Id handling; only the procedure name differs. The two calls therefore
            // receive identical inputs for identical arguments.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_ledger", new object[] {                 
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "Invoices", Invoices,
                "Payments", Payments,
                "CreditNotes", CreditNotes, 
                "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Ledger counterpart of GetTransactionsForInvoicePeriod. The invoice-period,
        /// payment-occasion and supplier-bill-period ledger queries mirror the three transaction
        /// variants pair for pair, swapping only the procedure stem.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetLedgerForInvoicePeriod(int OFF_Id, int INP_Id, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_ledger_for_invoice_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "INP_Id", INP_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Identical argument list to GetTransactionsForPaymentOccasion; POC_Id is passed without
        /// NullIfZeroOrEmpty.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetLedgerForPaymentOccasion(int OFF_Id, int POC_Id, bool ShowCustomerCurrency)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_ledger_for_payment_occasion", new object[]{
                        "OFF_Id", OFF_Id,
                        "POC_Id", POC_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetLedgerForSupplierBillPeriod(int OFF_Id, int SBP_Id, bool ShowCustomerCurrency)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_ledger_for_supplier_bill_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "SBP_Id", SBP_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }
        #endregion

        #region account
        /// <summary>
        /// Gets a account by date between the specified dates.
        /// </summary>
        /// <param name="OFF_Id">Identifier for the Office.</param>
        /// <param name="REG_Id">Identifier for the Register.</param>
        /// <param name="DateFrom">Specifies the date from from which the ledger contains transactions.</param>
        /// <param name="DateTo">Specifies theh date until which the account contains transactions.</param>
        /// <param name="Invoices">Indicates whether invoices should be considered as transactions.</param>
        /// <param name="Payments">Indicates whether payments should be considered as transactions.</param>
        /// <param name="CreditNotes">Indicates whether credit notes should be considered as transactions.</param>
        /// <param name="ShowCustomerCurrency">Indicates whether amounts should be shown in the customer's currency.</param>
        /// <returns>DataSet with ledger transaction records.</returns>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetAccount(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool Invoices, bool Payments, bool CreditNotes, bool ShowCustomerCurrency)
        {
            // Same argument list and REG_Id handling as GetTransactions and GetLedger. This lets
            // the transaction, ledger and account views be requested for the same office,
            // register, range and flags.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_account", new object[] {                 
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "Invoices", Invoices,
                "Payments", Payments,
                "CreditNotes", CreditNotes, 
                "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// With the payment-occasion and supplier-bill-period versions below, this completes a grid
        /// of three views (transactions, ledger, account) by four scopes (date range, invoice
        /// period, payment occasion, supplier bill period), giving twelve queries.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetAccountForInvoicePeriod(int OFF_Id, int INP_Id, bool ShowCustomerCurrency)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_account_for_invoice_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "INP_Id", INP_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetAccountForPaymentOccasion(int OFF_Id, int POC_Id, bool ShowCustomerCurrency)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_account_for_payment_occasion", new object[]{
                        "OFF_Id", OFF_Id,
                        "POC_Id", POC_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetAccountForSupplierBillPeriod(int OFF_Id, int SBP_Id, bool ShowCustomerCurrency)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_account_for_supplier_bill_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "SBP_Id", SBP_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }
        #endregion

        #region accounting
        /// <summary>
        /// Gets a snap-shot of all open accounts on the indicated date.
        /// </summary>
        /// <param name="ExpiredOnly">Indicates whether only expired invoices should be shown.</param>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetOpenInvoiceSnapShot(int OFF_Id, int REG_Id, DateTime DateTo, bool ShowCustomerCurrency, bool ExpiredOnly)
        {
            // Bounded by DateTo alone, with no start date. ExpiredOnly is sent as a fifth pair and
            // has no counterpart in the range queries above.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_open_invoice_snap_shot", new object[] {
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "DateTo", DateTo,
                "ShowCustomerCurrency", ShowCustomerCurrency, 
                "ExpiredOnly", ExpiredOnly
            });
        }

        /// <summary>
        /// The invoice, supplier bill and payment lists each come in four forms. These are all
        /// records for an office and optional register, a date range, a single period or occasion,
        /// and an export keyed by SLE_Id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetInvoiceList(int OFF_Id, int REG_Id, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_invoice_list_for_all", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Adds DateFrom and DateTo pairs between REG_Id and ShowCustomerCurrency; otherwise it
        /// matches GetInvoiceList.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetInvoiceListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_invoice_list_for_time_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                        "DateFrom", DateFrom,
                        "DateTo", DateTo,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetInvoiceListForInvoicePeriod(int OFF_Id, int INP_Id, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_invoice_list_for_invoice_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "INP_Id", INP_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Keyed by SLE_Id, the identifier the SalesLedgerExport queries take. It is tagged with
        /// AccountsExportAccessObject instead of the AccountsAccessObject used by the non-export
        /// lists.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetInvoiceListForExport(int OFF_Id, int SLE_Id, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_invoice_list_for_export", new object[]{
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Supplier bill counterpart of GetInvoiceList, with the same REG_Id handling and
        /// customer-currency flag.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetSupplierBillList(int OFF_Id, int REG_Id, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_supplier_bill_list_for_all", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetSupplierBillListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_supplier_bill_list_for_time_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                        "DateFrom", DateFrom,
                        "DateTo", DateTo,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Scoped by SBP_Id, the same identifier taken by the transaction, ledger and account
        /// supplier-bill-period queries.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetSupplierBillListForSupplierBillPeriod(int OFF_Id, int SBP_Id, bool ShowCustomerCurrency)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_supplier_bill_list_for_supplier_bill_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "SBP_Id", SBP_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Export form of the supplier bill list. Like GetInvoiceListForExport, it passes SLE_Id
        /// raw and carries the export access object.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetSupplierBillListForExport(int OFF_Id, int SLE_Id, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_supplier_bill_list_for_export", new object[]{
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Payment counterpart of GetInvoiceList. The payment family scopes by occasion (POC_Id)
        /// rather than by a period id.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetPaymentList(int OFF_Id, int REG_Id, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_payment_list_for_all", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetPaymentListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_payment_list_for_time_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                        "DateFrom", DateFrom,
                        "DateTo", DateTo,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// POC_Id selects the occasion here just as it does in GetTransactionsForPaymentOccasion.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetPaymentListForPaymentOccasion(int OFF_Id, int POC_Id, bool ShowCustomerCurrency)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_payment_list_for_payment_occasion", new object[]{
                        "OFF_Id", OFF_Id,
                        "POC_Id", POC_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Third export-keyed list, tagged with AccountsExportAccessObject like the invoice and
        /// supplier bill export lists.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsExportAccessObject, ACL_AccessLevel.View)]
        public DataSet GetPaymentListForExport(int OFF_Id, int SLE_Id, bool ShowCustomerCurrency)
        {
             return _databaseAccess.ExecuteDataSet("k2_slt_get_payment_list_for_export", new object[]{
                        "OFF_Id", OFF_Id,
                        "SLE_Id", SLE_Id,
                        "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// The summary queries take no ShowCustomerCurrency flag, unlike the lists. Each subject
        /// (invoice periods, supplier bills, payments) has an all-records form and a date-range
        /// form.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetInvoicePeriodSummary(int OFF_Id, int REG_Id)
        {
            // A trailing comma after the last value is allowed in a C# array initializer and adds
            // no element, so this array holds four items: two name/value pairs.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_invoice_period_summary_for_all", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetInvoicePeriodSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo)
        {
            // The trailing comma again adds nothing, so the array holds four pairs in eight
            // elements.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_invoice_period_summary_for_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                        "DateFrom", DateFrom,
                        "DateTo", DateTo,
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetSupplierBillSummary(int OFF_Id, int REG_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_supplier_bill_summary_for_all", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
            });
        }

        /// <summary>
        /// This procedure ends in for_time_period, while the invoice period summary range query
        /// uses for_period. The strings are distinct and must match the database names exactly.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetSupplierBillSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_supplier_bill_summary_for_time_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                        "DateFrom", DateFrom,
                        "DateTo", DateTo,
            });
        }

        /// <summary>
        /// Payment summary for an office and optional register, with the same trailing-comma array
        /// shape as the other summaries.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetPaymentSummary(int OFF_Id, int REG_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_payment_summary_for_all", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
            });
        }

        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetPaymentSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo)
        {
            return _databaseAccess.ExecuteDataSet("k2_slt_get_payment_summary_for_time_period", new object[]{
                        "OFF_Id", OFF_Id,
                        "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                        "DateFrom", DateFrom,
                        "DateTo", DateTo,
            });
        }
        #endregion

        #region accounting / credit management
        /// <summary>
        /// Retrieves information about the expiration of account.
        /// </summary>
        /// <param name="OFF_Id">Identifier value of an Office.</param>
        /// <param name="REG_Id">Identifier value of a Register.</param>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetInvoiceExpireSummary(int OFF_Id, int REG_Id)
        {
            // Takes only an office and an optional register, with no dates or currency flag, so
            // nothing from this call bounds the summary in time.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_maturity_summary", new object[] {
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id)
            });
        }

        /// <summary>
        /// Retrieves turnover information.
        /// </summary>
        /// <param name="OFF_Id">Identifier for the Office.</param>
        /// <param name="REG_Id">Identifier for the Register.</param>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetIntraCommunityTurnoverSummary(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool IncludeDeliveryNumber)
        {
            // IncludeDeliveryNumber is sent as its own pair and appears in no other query in this
            // class.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_turnover_summary", new object[] {
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "IncludeDeliveryNumber", IncludeDeliveryNumber
            });
        }

        /// <summary>
        /// Retrieves the direct payments for invoices.
        /// </summary>
        /// <param name="OFF_Id">Identifier for the Office.</param>
        /// <param name="REG_Id">Identifier for the Register.</param>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet GetDirectPayments(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool ShowCustomerCurrency)
        {
            // Sends the same five arguments, in the same order, as the invoice, supplier bill and
            // payment time-period lists.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_direct_payments", new object[] {
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "DateFrom", DateFrom,
                "DateTo", DateTo,
                "ShowCustomerCurrency", ShowCustomerCurrency
            });
        }

        /// <summary>
        /// Retrieves information about the actual days that customers took to pay for invoices.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet getActualPaymentDays(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo)
        {
            // Date-bounded like the range queries, but no currency flag is passed.
            return _databaseAccess.ExecuteDataSet("k2_slt_get_customer_payment_days", new object[] {
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "DateFrom", DateFrom,
                "DateTo", DateTo
            });
        }

        /// <summary>
        /// REG_Id and CUS_Id both default to 0, so a call with only OFF_Id compiles. The two
        /// defaults are handled differently: REG_Id goes through NullIfZeroOrEmpty, while CUS_Id is
        /// sent as given, so a defaulted customer reaches the procedure as 0. The procedure stem is
        /// k2_pam rather than the k2_slt stem used by every other query here.
        /// </summary>
        [MethodAccess(AOB_AccessObject.AccountsAccessObject, ACL_AccessLevel.View)]
        public DataSet getAdvancePerCustomer(int OFF_Id, int REG_Id = 0, int CUS_Id = 0)
        {
            return _databaseAccess.ExecuteDataSet("k2_pam_get_advance_payments_per_customer", new object[] {
                "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "CUS_Id", CUS_Id
            });
        }
        #endregion
        #endregion
    }
}
