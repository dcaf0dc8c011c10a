/*
 * Runs the payment stored procedures for one OFF_Id scope through the injected IDatabaseAccess.
 * Most methods make a single call and hand back its DataSet, scalar or success flag unchanged.
 * SaveTransaction and ImportPayment instead open their own connection and transaction. Both first
 * create a ledger header through AddSalesLedgerTransaction, run their item or import procedures on
 * that same transaction, and commit only when every step succeeds. On those two paths, a failed
 * step or an exception rolls everything back and closes the connection, so a header is never kept
 * without its rows. Errors there come back as 0 or false rather than being thrown.
 */
using Microsoft.Data.SqlClient;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Economy;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Economy
{
    public class Payment : IPayment, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Only SaveTransaction and ImportPayment log through this; exceptions from the single-call
        /// methods are not caught in this class.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;
        
        /// <summary>
        /// Returns the same injected instance that every method here calls through.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        public Payment(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.Payment, ACL_AccessLevel.Read)]
        public bool ResetCustomerOrderAllowed(int OFF_Id, int CUS_Id)
        {
            // No transaction is opened here, so the procedure's flag is returned as the whole
            // result.
            return _databaseAccess.ExecuteNonQuery("k2_pam_reset_customer_order_allowed", "OFF_Id", OFF_Id, "CUS_Id", CUS_Id);
        }

        [MethodAccess(AOB_AccessObject.PaymentTransaction, ACL_AccessLevel.Create)]
        public int SaveTransaction(int OFF_Id, PaymentTransaction t)
        {
            // This method owns the connection and transaction opened here. Every exit below must
            // end in either commit or rollback-and-close, which is why each early return rolls
            // back first.
            SqlTransaction sqlTransaction = _databaseAccess.OpenNewConnectionAndBeginTransaction();

            try
            {
                // The header is written first because its new id is stored on t and then sent with
                // every item row. A result of 0 is taken as failure.
                t.SLT_Id = AddSalesLedgerTransaction(OFF_Id, t.REG_Id, t.SLT_Date, sqlTransaction);
                if (t.SLT_Id == 0) // Check that transaction add is successful, if false rollback and return.
                {
                    _databaseAccess.RollbackTransactionAndCloseConnection(sqlTransaction);
                    return 0;
                }

                // Every item runs inside the same transaction. The first item whose procedure
                // reports failure discards the header and any items already added. An empty Items
                // list adds nothing and goes straight to the balance check.
                foreach (PaymentTransactionItem i in t.Items)
                {
                    // ItemType is sent as its ToString text in upper case, so a value named
                    // Invoice goes as INVOICE. USR_Id comes from t, not from the item.
                    if (!_databaseAccess.ExecuteNonQuery(new ExecuteSettings() { Transaction = sqlTransaction }, "k2_pam_add_transaction_item_manual",
                        "OFF_Id", OFF_Id, "SLT_Id", t.SLT_Id,
                        "ItemType", i.ItemType.ToString().ToUpper(),
                        "BAA_Id", i.BAA_Id, "INH_Id", i.INH_Id, "POC_Id", i.POC_Id,
                        "USR_Id", t.USR_Id,
                        "Amount_Standard", i.Amount_Standard, "Amount_Customer", i.Amount_Customer,
                        "Comment", i.Comment
                        ))
                    {
                        _databaseAccess.RollbackTransactionAndCloseConnection(sqlTransaction);
                        return 0;
                    }
                }

                // The balance check runs before commit and sees the uncommitted rows through the
                // same transaction. Any non-zero difference, such as 0.01 or -5, rejects the whole
                // posting. The scalar is cast directly to decimal, so a null or non-decimal result
                // throws and ends in the catch below, which also rolls back.
                decimal difference = (decimal)_databaseAccess.ExecuteScalar(new ExecuteSettings() { Transaction = sqlTransaction }, "k2_pam_verify_transaction_balance",
                    "OFF_Id", OFF_Id, "SLT_Id", t.SLT_Id);
                if (difference != 0)
                {
                    _databaseAccess.RollbackTransactionAndCloseConnection(sqlTransaction);
                    return 0;
                }

                // Commit happens only after the header, all items and the balance check have
                // succeeded. The returned id equals the value now held in t.SLT_Id.
                _databaseAccess.CommitTransactionAndCloseConnection(sqlTransaction);

                return t.SLT_Id;
            }
            catch (Exception exc)
            {
                // Rollback runs before logging, so the transaction is already closed if logging
                // throws. Returning 0 matches the checks above, so a caller sees the same value
                // whichever step failed.
                _databaseAccess.RollbackTransactionAndCloseConnection(sqlTransaction);
                _cyritiaLogger.LogError(exc, "");
                return 0;
            }
        }

        [MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
        public decimal GetAcceptedPaymentDifference(int OFF_Id)
        {
            // Unlike the balance check in SaveTransaction, this scalar goes through
            // Util.CheckForNullDecimal instead of a direct cast.
            return Util.CheckForNullDecimal(_databaseAccess.ExecuteScalar("k2_pam_get_accepted_payment_difference",
                       "OFF_Id", OFF_Id));
        }

        [MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
        public DataSet GetAdvancePayments(int OFF_Id, int CUS_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_pam_get_advance_payments", "OFF_Id", OFF_Id, "CUS_Id", CUS_Id);
        }

        [MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
        public DataSet GetInvoice(int OFF_Id, int REG_Id, int INH_InvoiceNo = 0, string INH_OCRNumber = "")
        {
            // INH_InvoiceNo, which defaults to 0, goes through NullIfZeroOrEmpty. INH_OCRNumber is
            // sent as given, so its default empty string reaches the procedure as an empty string.
            return _databaseAccess.ExecuteDataSet("k2_pam_get_invoice", "OFF_Id", OFF_Id, "REG_Id", REG_Id, 
                "INH_InvoiceNo", _databaseAccess.NullIfZeroOrEmpty(INH_InvoiceNo),
                "INH_OCRNumber", INH_OCRNumber);
        }

        [MethodAccess(AOB_AccessObject.Payment, ACL_AccessLevel.Read)]
        public DataSet GetInvoicesForInvoice(int OFF_Id, int REG_Id, int? INH_InvoiceNo, string CUS_CustomerCode, decimal? Amount)
        {
            // REG_Id, the nullable invoice number and the customer code each pass through
            // NullIfZeroOrEmpty, so 0, null or "" are converted there. Amount is sent as the
            // nullable it already is.
            return _databaseAccess.ExecuteDataSet("k2_pam_get_invoices_for_invoice", "OFF_Id", OFF_Id, "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),
                "INH_InvoiceNo", _databaseAccess.NullIfZeroOrEmpty(INH_InvoiceNo),
                "CUS_CustomerCode", _databaseAccess.NullIfZeroOrEmpty(CUS_CustomerCode),
                "Amount", Amount);
        }

        [MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
        public int CreatePaymentOccasion(int OFF_Id, int POC_REG_Id, int POC_BAA_Id, int POC_PAI_Id, LocalDate POC_Date, string POC_Number, decimal POC_Total)
        {
            // The procedure's scalar is returned as the occasion id via Util.CheckForNullInteger.
            // POC_REG_Id and POC_PAI_Id go through NullIfZeroOrEmpty, while POC_BAA_Id is always
            // sent as given.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pam_create_payment_occasion", "OFF_Id", OFF_Id, 
                   "POC_REG_Id", _databaseAccess.NullIfZeroOrEmpty(POC_REG_Id),
                   "POC_BAA_Id", POC_BAA_Id, "POC_PAI_Id", _databaseAccess.NullIfZeroOrEmpty(POC_PAI_Id),
                   "POC_Date", POC_Date, "POC_Number", POC_Number, "POC_Total", POC_Total));
        }

        [MethodAccess(AOB_AccessObject.Payment, ACL_AccessLevel.Read)]
        public DataSet GetOrCreatePaymentOccasion(int OFF_Id, int POC_REG_Id, int POC_BAA_Id, int POC_PAI_Id, LocalDate POC_Date, string POC_Number, decimal POC_Total)
        {
            // Takes the same parameters, with the same conversions, as CreatePaymentOccasion. It
            // returns the procedure's rows as a DataSet instead of one id.
            return _databaseAccess.ExecuteDataSet("k2_pam_get_or_create_payment_occasion", "OFF_Id", OFF_Id,
                   "POC_REG_Id", _databaseAccess.NullIfZeroOrEmpty(POC_REG_Id),
                   "POC_BAA_Id", POC_BAA_Id, "POC_PAI_Id", _databaseAccess.NullIfZeroOrEmpty(POC_PAI_Id),
                   "POC_Date", POC_Date, "POC_Number", POC_Number, "POC_Total", POC_Total);
        }

        [MethodAccess(AOB_AccessObject.Payment, ACL_AccessLevel.Read)]
        public DataSet GetPaymentOccasion(int OFF_Id, int POC_REG_Id, int POC_BAA_Id, LocalDate POC_Date)
        {
            // Matches on POC_REG_Id, POC_BAA_Id and POC_Date only. Unlike the two methods above,
            // no number or total is sent.
            return _databaseAccess.ExecuteDataSet("k2_pam_get_payment_occasion", "OFF_Id", OFF_Id,
                   "POC_REG_Id", _databaseAccess.NullIfZeroOrEmpty(POC_REG_Id),
                   "POC_BAA_Id", POC_BAA_Id, "POC_Date", POC_Date);
        }

        [MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
        public bool ImportPayment(int OFF_Id, int INH_Id, int POC_Id, int REG_Id, LocalDate date, int ACC_Id_BankAccount, int CUR_Id, int USR_Id,
            decimal PaymentAmount, decimal PaymentAmountCustomer, decimal UsedAdvance, decimal UsedAdvanceCustomer,
            decimal Receivable_Standard, decimal Receivable_Customer, 
            decimal DepreciationAmount, decimal DepreciationAmountCustomer, decimal ExchangeLoss, string Comment)
        {
            // The same ownership rule as SaveTransaction applies: this transaction must end in
            // commit or rollback on every path.
            SqlTransaction sqlTransaction = _databaseAccess.OpenNewConnectionAndBeginTransaction();

            try
            {
                // Each import creates its own new header, and the payment procedure below receives
                // that SLT_Id.
                int SLT_Id = AddSalesLedgerTransaction(OFF_Id, REG_Id, date, sqlTransaction);
                if (SLT_Id == 0) // Check that SLT add is successful, if false rollback and return.
                {
                    _databaseAccess.RollbackTransactionAndCloseConnection(sqlTransaction);
                    return false;
                }

                // CUR_Id and the customer-currency amounts go through NullIfZeroOrEmpty.
                // PaymentAmount, UsedAdvance, Receivable_Standard, DepreciationAmount and
                // ExchangeLoss are sent as given, so a 0 in any of them reaches the procedure as
                // 0.
                bool success = _databaseAccess.ExecuteNonQuery(new ExecuteSettings() { Transaction = sqlTransaction }, "k2_pam_import_payment",
                    "OFF_Id", OFF_Id, "INH_Id", INH_Id, "POC_Id", POC_Id,
                    "ACC_Id_BankAccount", ACC_Id_BankAccount,
                    "CUR_Id", _databaseAccess.NullIfZeroOrEmpty(CUR_Id),
                    "SLT_Id", SLT_Id, "USR_Id", USR_Id,
                    "PaymentAmount", PaymentAmount, "PaymentAmountCustomer", _databaseAccess.NullIfZeroOrEmpty(PaymentAmountCustomer), "UsedAdvance", UsedAdvance,
                    "UsedAdvanceCustomer", _databaseAccess.NullIfZeroOrEmpty(UsedAdvanceCustomer),
                    "Receivable_Standard", Receivable_Standard, "Receivable_Customer", _databaseAccess.NullIfZeroOrEmpty(Receivable_Customer),
                    "DepreciationAmount", DepreciationAmount,
                    "DepreciationAmountCustomer", _databaseAccess.NullIfZeroOrEmpty(DepreciationAmountCustomer),
                    "ExchangeLoss", ExchangeLoss,
                    "Comment", Comment
                    );

                // There is no separate balance check on this path. The procedure's flag alone
                // decides between commit and rollback, and a rollback also removes the header
                // created above.
                if (success)
                    _databaseAccess.CommitTransactionAndCloseConnection(sqlTransaction);
                else
                    _databaseAccess.RollbackTransactionAndCloseConnection(sqlTransaction);

                return success;
            }
            catch (Exception exc)
            {
                // Any exception, including one raised while adding the header, is logged, rolled
                // back and reported as false.
                _cyritiaLogger.LogError(exc, "");
                _databaseAccess.RollbackTransactionAndCloseConnection(sqlTransaction);
                return false;
            }
        }

        [MethodAccess(AOB_AccessObject.Payment, ACL_AccessLevel.Read)]
        public DataSet GetPaymentForOccasion(int OFF_Id, List<int> POC_Ids)
        {
            // GetIdDataTable turns the id list into one table parameter, so all occasions are
            // fetched in a single call.
            return _databaseAccess.ExecuteDataSet("k2_pam_get_payments_for_occasion", "OFF_Id", OFF_Id, "POC_Ids", _databaseAccess.GetIdDataTable(POC_Ids));
        }

        [MethodAccess(AOB_AccessObject.Payment, ACL_AccessLevel.Read)]
        public DataSet GetPaymentForSalesLedgerTransaction(int OFF_Id, int SLT_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_pam_get_payments_for_sales_ledger_transaction", "OFF_Id", OFF_Id, "SLT_Id", SLT_Id);
        }

        [MethodAccess(AOB_AccessObject.CreditNote, ACL_AccessLevel.Read)]
        [MethodAccess(AOB_AccessObject.Payment, ACL_AccessLevel.Read)]
        public DataSet GetPaymentsForInvoice(int OFF_Id, int INH_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_pam_get_payments_for_invoice", "OFF_Id", OFF_Id, "INH_Id", INH_Id);
        }

        [MethodAccess(AOB_AccessObject.PaymentImport, ACL_AccessLevel.Read)]
        public int GetAccountId(int OFF_Id, string account)
        {
            // The account text is sent as given, and the scalar result is converted through
            // Util.CheckForNullInteger.
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_pam_get_account_id", "OFF_Id", OFF_Id, "Account", account));
        }

        /// <summary>
        /// Used by SaveTransaction and ImportPayment and runs only on their transaction, so its
        /// header is committed or rolled back together with their rows. Both callers treat a result
        /// of 0 as failure.
        /// </summary>
        private int AddSalesLedgerTransaction(int OFF_Id, int REG_Id, LocalDate SLT_Date, SqlTransaction transaction)
        {
            return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings() { Transaction = transaction }, "k2_pam_add_sales_ledger_transaction", "OFF_Id", OFF_Id,
                "REG_Id", _databaseAccess.NullIfZeroOrEmpty(REG_Id),// can be zero to post without customer
                "SLT_Date", SLT_Date));
        }

        [MethodAccess(AOB_AccessObject.Payment, ACL_AccessLevel.Update)]
        public bool DeleteSalesLedgerTransaction(int OFF_Id, int SLT_Id, int USR_Id)
        {
            // Runs as its own call with no transaction held here; USR_Id is passed along with the
            // ids.
            return _databaseAccess.ExecuteNonQuery("k2_pam_delete_sales_ledger_transaction", "OFF_Id", OFF_Id, "SLT_Id", SLT_Id, "USR_Id", USR_Id);
        }
    }
}
