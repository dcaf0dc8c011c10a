/*
 * Declares sales-ledger queries. Apart from the transaction trio and GetAccountPreview, every
 * method returns a DataSet. Most query families come in scoped variants: by REG_Id with a
 * DateFrom–DateTo range, by INP_Id, by POC_Id, by SBP_Id, or by SLE_Id for export, and many take a
 * ShowCustomerCurrency flag. Dates here are System.DateTime, not the NodaTime LocalDate used in
 * IPayment.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface ISalesLedger {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		/// <summary>
		/// Invoices, Payments and CreditNotes are separate flags, so any mix of the three can be
		/// requested for one REG_Id and date range.
		/// </summary>
		DataSet GetTransactions(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool Invoices, bool Payments, bool CreditNotes, bool ShowCustomerCurrency);
		DataSet GetTransactionsForInvoicePeriod(int OFF_Id, int INP_Id, bool ShowCustomerCurrency);
		DataSet GetTransactionsForPaymentOccasion(int OFF_Id, int POC_Id, bool ShowCustomerCurrency);
		DataSet GetTransactionsForSupplierBillPeriod(int OFF_Id, int SBP_Id, bool ShowCustomerCurrency);
		/// <summary>
		/// GetLedger takes the same parameters as GetTransactions and has the same four scoped
		/// forms.
		/// </summary>
		DataSet GetLedger(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool Invoices, bool Payments, bool CreditNotes, bool ShowCustomerCurrency);
		DataSet GetLedgerForInvoicePeriod(int OFF_Id, int INP_Id, bool ShowCustomerCurrency);
		DataSet GetLedgerForPaymentOccasion(int OFF_Id, int POC_Id, bool ShowCustomerCurrency);
		DataSet GetLedgerForSupplierBillPeriod(int OFF_Id, int SBP_Id, bool ShowCustomerCurrency);
		/// <summary>
		/// GetAccount also repeats the GetTransactions parameters and scoped forms.
		/// </summary>
		DataSet GetAccount(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool Invoices, bool Payments, bool CreditNotes, bool ShowCustomerCurrency);
		DataSet GetAccountForInvoicePeriod(int OFF_Id, int INP_Id, bool ShowCustomerCurrency);
		DataSet GetAccountForPaymentOccasion(int OFF_Id, int POC_Id, bool ShowCustomerCurrency);
		DataSet GetAccountForSupplierBillPeriod(int OFF_Id, int SBP_Id, bool ShowCustomerCurrency);
		/// <summary>
		/// Takes only an end date, no start date, plus an ExpiredOnly flag.
		/// </summary>
		DataSet GetOpenInvoiceSnapShot(int OFF_Id, int REG_Id, DateTime DateTo, bool ShowCustomerCurrency, bool ExpiredOnly);
		/// <summary>
		/// Invoice, supplier bill and payment lists each come in four forms: by REG_Id alone, by
		/// REG_Id with a date range, by period or occasion id, and by SLE_Id for export.
		/// </summary>
		DataSet GetInvoiceList(int OFF_Id, int REG_Id, bool ShowCustomerCurrency);
		DataSet GetInvoiceListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool ShowCustomerCurrency);
		DataSet GetInvoiceListForInvoicePeriod(int OFF_Id, int INP_Id, bool ShowCustomerCurrency);
		DataSet GetInvoiceListForExport(int OFF_Id, int SLE_Id, bool ShowCustomerCurrency);
		DataSet GetSupplierBillList(int OFF_Id, int REG_Id, bool ShowCustomerCurrency);
		DataSet GetSupplierBillListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool ShowCustomerCurrency);
		DataSet GetSupplierBillListForSupplierBillPeriod(int OFF_Id, int SBP_Id, bool ShowCustomerCurrency);
		DataSet GetSupplierBillListForExport(int OFF_Id, int SLE_Id, bool ShowCustomerCurrency);
		DataSet GetPaymentList(int OFF_Id, int REG_Id, bool ShowCustomerCurrency);
		DataSet GetPaymentListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool ShowCustomerCurrency);
		DataSet GetPaymentListForPaymentOccasion(int OFF_Id, int POC_Id, bool ShowCustomerCurrency);
		DataSet GetPaymentListForExport(int OFF_Id, int SLE_Id, bool ShowCustomerCurrency);
		/// <summary>
		/// Summaries take no ShowCustomerCurrency flag; the invoice-period, supplier-bill and
		/// payment summaries each have a plain and a date-range form.
		/// </summary>
		DataSet GetInvoicePeriodSummary(int OFF_Id, int REG_Id);
		DataSet GetInvoicePeriodSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo);
		DataSet GetSupplierBillSummary(int OFF_Id, int REG_Id);
		DataSet GetSupplierBillSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo);
		DataSet GetPaymentSummary(int OFF_Id, int REG_Id);
		DataSet GetPaymentSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo);
		DataSet GetInvoiceExpireSummary(int OFF_Id, int REG_Id);
		DataSet GetIntraCommunityTurnoverSummary(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo);

		DataSet GetDirectPayments(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, bool ShowCustomerCurrency);
		/// <summary>
		/// getActualPaymentDays and getAdvancePerCustomer begin lower-case, and since C# names are
		/// case-sensitive callers must match that casing exactly.
		/// </summary>
		DataSet getActualPaymentDays(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo);
		DataSet getAdvancePerCustomer(int OFF_Id, int REG_Id, int CUS_Id);
		/// <summary>
		/// Takes twenty-eight non-nullable int ids, then price, diffprice and an invoice flag, and
		/// returns typed AccountPreviewSummary rows. Several ids share names with keys of the other
		/// interfaces here, such as PVT_Id, PLI_Id, PAE_Id, TAX_Id and REG_Id; OFF_Id and
		/// OFF_Id_Resource are separate arguments.
		/// </summary>
		List<AccountPreviewSummary> GetAccountPreview(int OFF_Id, int DEL_Id, int ASC_Id, int CUS_Id, int PVT_Id, int PAT_Id, int PET_Id, int MAS_Id,
			int PST_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, int SCO_Id, int CON_Id, int PLI_Id, int PCC_Id, int PAE_Id, int TAX_Id, int PPT_Id,
			int INI_Id, int BAT_Id, int CPR_Id, int APR_Id, int REG_Id, int ROU_Id, int STY_Id, int TRA_Id, int ACR_Id,
			decimal price, decimal diffprice, bool invoice);

	}
}
