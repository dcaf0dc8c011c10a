/*
 * Contract for payment handling per OFF_Id: looking up invoices and advance payments as DataSets,
 * finding or creating payment occasions, recording transactions and imported payments, and
 * deleting sales ledger transactions. Dates use NodaTime LocalDate, and members carry an explicit
 * public modifier.
 */
using System.Data;
using NodaTime;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface IPayment
    {
        public bool ResetCustomerOrderAllowed(int OFF_Id, int CUS_Id);

        public int SaveTransaction(int OFF_Id, PaymentTransaction t);

        public decimal GetAcceptedPaymentDifference(int OFF_Id);

        public DataSet GetAdvancePayments(int OFF_Id, int CUS_Id);
        public DataSet GetInvoice(int OFF_Id, int REG_Id, int INH_InvoiceNo, string INH_OCRNumber);
        /// <summary>
        /// INH_InvoiceNo and Amount are nullable, so callers may pass null for them.
        /// </summary>
        public DataSet GetInvoicesForInvoice(int OFF_Id, int REG_Id, int? INH_InvoiceNo, string CUS_CustomerCode, decimal? Amount);
        public int CreatePaymentOccasion(int OFF_Id, int POC_REG_Id, int POC_BAA_Id, int POC_PAI_Id, LocalDate POC_Date, string POC_Number, decimal POC_Total);
        /// <summary>
        /// Takes the same arguments as CreatePaymentOccasion but returns a DataSet instead of an
        /// int.
        /// </summary>
        public DataSet GetOrCreatePaymentOccasion(int OFF_Id, int POC_REG_Id, int POC_BAA_Id, int POC_PAI_Id, LocalDate POC_Date, string POC_Number, decimal POC_Total);
        public DataSet GetPaymentOccasion(int OFF_Id, int POC_REG_Id, int POC_BAA_Id, LocalDate POC_Date);

        /// <summary>
        /// Most amounts come in pairs, a plain figure and a Customer figure, for payment, used
        /// advance, receivable and depreciation; ExchangeLoss has no pair.
        /// </summary>
        public bool ImportPayment(int OFF_Id, int INH_Id, int POC_Id, int REG_Id, LocalDate date, int ACC_Id_BankAccount, int CUR_Id, int USR_Id, decimal PaymentAmount, decimal PaymentAmountCustomer, decimal UsedAdvance, decimal UsedAdvanceCustomer, decimal Receivable_Standard, decimal Receivable_Customer, decimal DepreciationAmount, decimal DepreciationAmountCustomer, decimal ExchangeLoss, string Comment);

        public DataSet GetPaymentForOccasion(int OFF_Id, List<int> POC_Ids);

        public DataSet GetPaymentForSalesLedgerTransaction(int OFF_Id, int SLT_Id);

        public DataSet GetPaymentsForInvoice(int OFF_Id, int INH_Id);

        public int GetAccountId(int OFF_Id, string account);
        public bool DeleteSalesLedgerTransaction(int OFF_Id, int SLT_Id, int USR_Id);
    }
}
