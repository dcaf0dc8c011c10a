/*
 * Sales ledger reports are fetched from a remote service as DataSet results. Every method copies
 * its arguments into a same-named parameter object and sends it with an "/EconomySalesLedger/..."
 * route through the injected caller. Most reports come in several scopes. One scope is a REG_Id
 * with or without a DateFrom–DateTo range. Others are a single period key (INP_Id, POC_Id or
 * SBP_Id) or an SLE_Id for export. The class holds only the caller, so the methods are independent
 * and can run in any order.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy {
	using System;
	using System.Data;
	using Cyritia.Main.Api.Model.Parameters.Economy;
	using Cyritia.Main.Server.Interfaces.Economy;

	/// <summary>
	/// Unlike Region and RuralDistrict, this class implements only ISalesLedger, not
	/// IEditorDataAccess.
	/// </summary>
	public class SalesLedger : ISalesLedger {
		/// <summary>
		/// Every report request goes out through this caller; the constructor stores it as given.
		/// </summary>
		private readonly ICallerBase _callerBase;
		
		public SalesLedger(ICallerBase callerBase) {
			_callerBase = callerBase;
		}

		/// <summary>
		/// This is the widest form: region, date range and three inclusion flags. For example,
		/// GetTransactions(1, 2, from, to, true, false, false, true) sends those eight values
		/// unchanged to "/EconomySalesLedger/GetTransactions/". The service decides which rows the
		/// DataSet holds.
		/// </summary>
		public DataSet GetTransactions(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean Invoices, Boolean Payments, Boolean CreditNotes, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetTransactions/", new SalesLedgerGetTransactionsParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo, Invoices = Invoices, Payments = Payments, CreditNotes = CreditNotes, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// This variant scopes by INP_Id alone and drops REG_Id, the dates and the three inclusion
		/// flags. Only ShowCustomerCurrency is carried along.
		/// </summary>
		public DataSet GetTransactionsForInvoicePeriod(int OFF_Id, int INP_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetTransactionsForInvoicePeriod/", new SalesLedgerGetTransactionsForInvoicePeriodParameter { OFF_Id = OFF_Id, INP_Id = INP_Id, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// This variant has the same shape as the invoice-period one, keyed by POC_Id instead.
		/// </summary>
		public DataSet GetTransactionsForPaymentOccasion(int OFF_Id, int POC_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetTransactionsForPaymentOccasion/", new SalesLedgerGetTransactionsForPaymentOccasionParameter { OFF_Id = OFF_Id, POC_Id = POC_Id, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// This variant has the same shape again, keyed by SBP_Id.
		/// </summary>
		public DataSet GetTransactionsForSupplierBillPeriod(int OFF_Id, int SBP_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetTransactionsForSupplierBillPeriod/", new SalesLedgerGetTransactionsForSupplierBillPeriodParameter { OFF_Id = OFF_Id, SBP_Id = SBP_Id, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// GetLedger takes exactly the eight arguments of GetTransactions and differs only in route
		/// and parameter type. Its three period-keyed variants below mirror the transaction ones.
		/// </summary>
		public DataSet GetLedger(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean Invoices, Boolean Payments, Boolean CreditNotes, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetLedger/", new SalesLedgerGetLedgerParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo, Invoices = Invoices, Payments = Payments, CreditNotes = CreditNotes, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// This variant sends only OFF_Id, INP_Id and the currency flag.
		/// </summary>
		public DataSet GetLedgerForInvoicePeriod(int OFF_Id, int INP_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetLedgerForInvoicePeriod/", new SalesLedgerGetLedgerForInvoicePeriodParameter {OFF_Id = OFF_Id, INP_Id = INP_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		public DataSet GetLedgerForPaymentOccasion(int OFF_Id, int POC_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetLedgerForPaymentOccasion/", new SalesLedgerGetLedgerForPaymentOccasionParameter {OFF_Id = OFF_Id, POC_Id = POC_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		/// <summary>
		/// This is the supplier-bill-period variant of the ledger, keyed by SBP_Id.
		/// </summary>
		public DataSet GetLedgerForSupplierBillPeriod(int OFF_Id, int SBP_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetLedgerForSupplierBillPeriod/", new SalesLedgerGetLedgerForSupplierBillPeriodParameter {OFF_Id = OFF_Id, SBP_Id = SBP_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		/// <summary>
		/// GetAccount repeats the eight-argument signature a third time, for the
		/// "/EconomySalesLedger/GetAccount/" route.
		/// </summary>
		public DataSet GetAccount(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean Invoices, Boolean Payments, Boolean CreditNotes, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetAccount/", new SalesLedgerGetAccountParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo, Invoices = Invoices, Payments = Payments, CreditNotes = CreditNotes, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// This variant is keyed by INP_Id, like its transaction and ledger counterparts.
		/// </summary>
		public DataSet GetAccountForInvoicePeriod(int OFF_Id, int INP_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetAccountForInvoicePeriod/", new SalesLedgerGetAccountForInvoicePeriodParameter { OFF_Id = OFF_Id, INP_Id = INP_Id, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		public DataSet GetAccountForPaymentOccasion(int OFF_Id, int POC_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetAccountForPaymentOccasion/", new SalesLedgerGetAccountForPaymentOccasionParameter { OFF_Id = OFF_Id, POC_Id = POC_Id, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// This variant is keyed by SBP_Id and closes the four-scope set for accounts.
		/// </summary>
		public DataSet GetAccountForSupplierBillPeriod(int OFF_Id, int SBP_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetAccountForSupplierBillPeriod/", new SalesLedgerGetAccountForSupplierBillPeriodParameter { OFF_Id = OFF_Id, SBP_Id = SBP_Id, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// Only an end date is sent here, with no DateFrom. ExpiredOnly is an extra flag that no
		/// other method in this class passes.
		/// </summary>
		public DataSet GetOpenInvoiceSnapShot(int OFF_Id, int REG_Id, DateTime DateTo, Boolean ShowCustomerCurrency, Boolean ExpiredOnly) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetOpenInvoiceSnapShot/", new SalesLedgerGetOpenInvoiceSnapShotParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateTo = DateTo, ShowCustomerCurrency = ShowCustomerCurrency, ExpiredOnly = ExpiredOnly }, null);

		/// <summary>
		/// The list methods come in four scopes. They are region-wide without dates, region with a
		/// date range, a period key, and an SLE_Id for export.
		/// </summary>
		public DataSet GetInvoiceList(int OFF_Id, int REG_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetInvoiceList/", new SalesLedgerGetInvoiceListParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// This variant adds DateFrom and DateTo to the region-wide list; the Invoices, Payments
		/// and CreditNotes flags are not part of it.
		/// </summary>
		public DataSet GetInvoiceListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetInvoiceListTimePeriod/", new SalesLedgerGetInvoiceListTimePeriodParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// Invoice lists have a period variant for INP_Id only; supplier bills and payments use
		/// SBP_Id and POC_Id for theirs.
		/// </summary>
		public DataSet GetInvoiceListForInvoicePeriod(int OFF_Id, int INP_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetInvoiceListForInvoicePeriod/", new SalesLedgerGetInvoiceListForInvoicePeriodParameter {OFF_Id = OFF_Id, INP_Id = INP_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		/// <summary>
		/// The export variants take SLE_Id instead of REG_Id or a period key.
		/// </summary>
		public DataSet GetInvoiceListForExport(int OFF_Id, int SLE_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetInvoiceListForExport/", new SalesLedgerGetInvoiceListForExportParameter {OFF_Id = OFF_Id, SLE_Id = SLE_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		/// <summary>
		/// The supplier-bill lists repeat the four invoice-list scopes with their own routes and
		/// parameter types.
		/// </summary>
		public DataSet GetSupplierBillList(int OFF_Id, int REG_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetSupplierBillList/", new SalesLedgerGetSupplierBillListParameter {OFF_Id = OFF_Id, REG_Id = REG_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		public DataSet GetSupplierBillListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetSupplierBillListTimePeriod/", new SalesLedgerGetSupplierBillListTimePeriodParameter {OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		/// <summary>
		/// This variant is keyed by SBP_Id, the same key used by the SBP_Id transaction, ledger and
		/// account variants.
		/// </summary>
		public DataSet GetSupplierBillListForSupplierBillPeriod(int OFF_Id, int SBP_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetSupplierBillListForSupplierBillPeriod/", new SalesLedgerGetSupplierBillListForSupplierBillPeriodParameter {OFF_Id = OFF_Id, SBP_Id = SBP_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		public DataSet GetSupplierBillListForExport(int OFF_Id, int SLE_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetSupplierBillListForExport/", new SalesLedgerGetSupplierBillListForExportParameter {OFF_Id = OFF_Id, SLE_Id = SLE_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		/// <summary>
		/// The payment lists follow the same four-scope pattern.
		/// </summary>
		public DataSet GetPaymentList(int OFF_Id, int REG_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetPaymentList/", new SalesLedgerGetPaymentListParameter {OFF_Id = OFF_Id, REG_Id = REG_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		public DataSet GetPaymentListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetPaymentListTimePeriod/", new SalesLedgerGetPaymentListTimePeriodParameter {OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		/// <summary>
		/// This variant is keyed by POC_Id, matching the payment-occasion variants above.
		/// </summary>
		public DataSet GetPaymentListForPaymentOccasion(int OFF_Id, int POC_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetPaymentListForPaymentOccasion/", new SalesLedgerGetPaymentListForPaymentOccasionParameter {OFF_Id = OFF_Id, POC_Id = POC_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		public DataSet GetPaymentListForExport(int OFF_Id, int SLE_Id, Boolean ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetPaymentListForExport/", new SalesLedgerGetPaymentListForExportParameter {OFF_Id = OFF_Id, SLE_Id = SLE_Id, ShowCustomerCurrency = ShowCustomerCurrency}, null);

		/// <summary>
		/// The summary methods send no ShowCustomerCurrency flag. Each comes as a plain region form
		/// and a TimePeriod form with dates.
		/// </summary>
		public DataSet GetInvoicePeriodSummary(int OFF_Id, int REG_Id) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetInvoicePeriodSummary/", new SalesLedgerGetInvoicePeriodSummaryParameter { OFF_Id = OFF_Id, REG_Id = REG_Id }, null);

		/// <summary>
		/// This is the date-bounded form of the invoice-period summary; the four values are
		/// forwarded as given.
		/// </summary>
		public DataSet GetInvoicePeriodSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetInvoicePeriodSummaryTimePeriod/", new SalesLedgerGetInvoicePeriodSummaryTimePeriodParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo }, null);

		/// <summary>
		/// The supplier-bill summary has the same two-argument shape as the invoice summary.
		/// </summary>
		public DataSet GetSupplierBillSummary(int OFF_Id, int REG_Id) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetSupplierBillSummary/", new SalesLedgerGetSupplierBillSummaryParameter { OFF_Id = OFF_Id, REG_Id = REG_Id }, null);

		public DataSet GetSupplierBillSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetSupplierBillSummaryTimePeriod/", new SalesLedgerGetSupplierBillSummaryTimePeriodParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo }, null);

		/// <summary>
		/// The payment summary has the same two-argument shape as well.
		/// </summary>
		public DataSet GetPaymentSummary(int OFF_Id, int REG_Id) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetPaymentSummary/", new SalesLedgerGetPaymentSummaryParameter { OFF_Id = OFF_Id, REG_Id = REG_Id }, null);

		public DataSet GetPaymentSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetPaymentSummaryTimePeriod/", new SalesLedgerGetPaymentSummaryTimePeriodParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo }, null);

		/// <summary>
		/// This summary takes only OFF_Id and REG_Id, and the class offers no time-period form of
		/// it.
		/// </summary>
		public DataSet GetInvoiceExpireSummary(int OFF_Id, int REG_Id) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetInvoiceExpireSummary/", new SalesLedgerGetInvoiceExpireSummaryParameter { OFF_Id = OFF_Id, REG_Id = REG_Id }, null);

		/// <summary>
		/// IncludeDeliveryNumber is the only option sent with this summary besides the region and
		/// date range.
		/// </summary>
		public DataSet GetIntraCommunityTurnoverSummary(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool IncludeDeliveryNumber) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetIntraCommunityTurnoverSummary/", new SalesLedgerGetIntraCommunityTurnoverSummaryParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo, IncludeDeliveryNumber = IncludeDeliveryNumber }, null);

		/// <summary>
		/// This is a date-range report that keeps the currency flag but has none of the three
		/// inclusion flags.
		/// </summary>
		public DataSet GetDirectPayments(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool ShowCustomerCurrency) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/GetDirectPayments/", new SalesLedgerGetDirectPaymentsParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo, ShowCustomerCurrency = ShowCustomerCurrency }, null);

		/// <summary>
		/// The lower-case "get" appears in the method name, the route and the parameter type name
		/// alike. Renaming one part alone would change what is sent or fail to compile.
		/// </summary>
		public DataSet getActualPaymentDays(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/getActualPaymentDays/", new SalesLedgergetActualPaymentDaysParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, DateFrom = DateFrom, DateTo = DateTo }, null);

		/// <summary>
		/// This is the only method here that takes a CUS_Id; it sends no dates and no currency
		/// flag.
		/// </summary>
		public DataSet getAdvancePerCustomer(int OFF_Id, int REG_Id, int CUS_Id) =>
			_callerBase.RestCall<DataSet>("/EconomySalesLedger/getAdvancePerCustomer/", new SalesLedgergetAdvancePerCustomerParameter { OFF_Id = OFF_Id, REG_Id = REG_Id, CUS_Id = CUS_Id }, null);

	}
}
