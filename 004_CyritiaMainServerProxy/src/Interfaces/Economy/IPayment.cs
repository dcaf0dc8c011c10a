/*
 * Declares payment handling: saving transactions, reading invoices and advance payments as
 * DataSets, creating or finding payment occasions, importing a payment for an INH_Id and deleting
 * sales-ledger transactions. Dates use NodaTime LocalDate, which has no time of day or time zone,
 * and money amounts use decimal.
 */
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {
	public interface IPayment {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		bool ResetCustomerOrderAllowed(int OFF_Id, int CUS_Id);
		int SaveTransaction(int OFF_Id, PaymentTransaction t);
		decimal GetAcceptedPaymentDifference(int OFF_Id);
		DataSet GetAdvancePayments(int OFF_Id, int CUS_Id);
		DataSet GetInvoice(int OFF_Id, int REG_Id, int INH_InvoiceNo, string INH_OCRNumber);
		/// <summary>
		/// Every filter except OFF_Id may be absent here: REG_Id, INH_InvoiceNo and Amount are
		/// nullable value types and CUS_CustomerCode is a string.
		/// </summary>
		DataSet GetInvoicesForInvoice(int OFF_Id, int? REG_Id, int? INH_InvoiceNo, string CUS_CustomerCode, decimal? Amount);
		/// <summary>
		/// POC_REG_Id and POC_PAI_Id are nullable, so an occasion can be created without them,
		/// while POC_BAA_Id is required.
		/// </summary>
		int CreatePaymentOccasion(int OFF_Id, int? POC_REG_Id, int POC_BAA_Id, int? POC_PAI_Id,
			LocalDate POC_Date, string POC_Number, decimal POC_Total);
		/// <summary>
		/// Takes the same parameters as CreatePaymentOccasion but returns a DataSet rather than an
		/// int.
		/// </summary>
		DataSet GetOrCreatePaymentOccasion(int OFF_Id, int? POC_REG_Id, int POC_BAA_Id, int? POC_PAI_Id,
			LocalDate POC_Date, string POC_Number, decimal POC_Total);
		DataSet GetPaymentOccasion(int OFF_Id, int? POC_REG_Id, int POC_BAA_Id, LocalDate POC_Date);
		/// <summary>
		/// Most amounts come in pairs, a plain value and a Customer-suffixed one, for bank payment,
		/// used advance, payment, advance and depreciation; ExchangeLoss has no pair.
		/// </summary>
		bool ImportPayment(int OFF_Id, int INH_Id, int POC_Id, int? REG_Id, LocalDate date,
			int ACC_Id_BankAccount, int CUR_Id, int USR_Id, decimal BankPayment, decimal BankPaymentCustomer,
			decimal UsedAdvance, decimal UsedAdvanceCustomer, decimal PaymentAmount, decimal PaymentAmountCustomer,
			decimal AdvanceAmount, decimal AdvanceAmountCustomer, decimal DepreciationAmount, decimal DepreciationAmountCustomer, decimal ExchangeLoss,
			string Comment);
		/// <summary>
		/// Takes a list of POC_Ids so payments for several occasions can be read in one call.
		/// </summary>
		DataSet GetPaymentForOccasion(int OFF_Id, List<int> POC_Ids);
		DataSet GetPaymentForSalesLedgerTransaction(int OFF_Id, int SLT_Id);
		DataSet GetPaymentsForInvoice(int OFF_Id, int INH_Id);
		int GetAccountId(int OFF_Id, string account);
		bool DeleteSalesLedgerTransaction(int OFF_Id, int SLT_Id, int USR_Id);
	}
}
