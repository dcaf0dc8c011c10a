/*
 * Gives callers plain synchronous methods for payment, invoice and sales-ledger operations. Each
 * method packs its arguments into a parameter object of its own type and passes it, with a fixed
 * route under /EconomyPayment/ and a null third argument, to the injected ICallerBase. The only
 * shared member is that caller, and no method depends on another having run first. An id returned
 * by one call, such as the int from CreatePaymentOccasion, reaches later calls like ImportPayment
 * only if the caller passes it on. Results come back typed as bool, int, decimal or DataSet,
 * exactly as RestCall returns them, with no checking or reshaping here.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Server.Interfaces.Economy;
using NodaTime;
using Cyritia.Main.Model;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Economy;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// In every method the last route segment matches the method name, and the parameter type is
    /// Payment plus the method name plus Parameter. A new operation should keep that three-part
    /// shape: route, parameter object, null.
    /// </summary>
    public class Payment : IPayment
    {
        /// <summary>
        /// This is the only collaborator any method uses. Because it is readonly and set once, one
        /// Payment instance always works through the same caller for its whole life.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The constructor does not check callerBase for null. A null caller is accepted here and
        /// only fails with a NullReferenceException at the first method call.
        /// </summary>
        public Payment(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Both ids are copied unchanged into same-named properties. The bool result is RestCall's
        /// answer for this route; nothing here interprets it.
        /// </summary>
        public bool ResetCustomerOrderAllowed(int OFF_Id, int CUS_Id)
        {
            // The generic argument decides what RestCall is asked to produce, here bool. Changing
            // it changes the method's return contract without any compiler help at the call site.
            return _callerBase.RestCall<bool>("/EconomyPayment/ResetCustomerOrderAllowed/",
                                              new PaymentResetCustomerOrderAllowedParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      CUS_Id = CUS_Id
                                                  }, null);
        }

        /// <summary>
        /// The transaction object is placed by reference under the property t. The int returned is
        /// whatever RestCall yields for SaveTransaction; the proxy neither reads nor changes t.
        /// </summary>
        public int SaveTransaction(int OFF_Id, PaymentTransaction t)
        {
            return _callerBase.RestCall<int>("/EconomyPayment/SaveTransaction/",
                                              new PaymentSaveTransactionParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      t = t
                                                  }, null);
        }

        /// <summary>
        /// Only the office id is sent. The decimal comes straight from RestCall with no rounding or
        /// default applied here.
        /// </summary>
        public decimal GetAcceptedPaymentDifference(int OFF_Id)
        {
            return _callerBase.RestCall<decimal>("/EconomyPayment/GetAcceptedPaymentDifference/",
                                              new PaymentGetAcceptedPaymentDifferenceParameter
                                                  {
                                                      OFF_Id = OFF_Id
                                                  }, null);
        }

        /// <summary>
        /// Like the other DataSet methods, this returns the set as RestCall produces it. Callers
        /// must know its table and column layout, because nothing in this class describes or
        /// validates it.
        /// </summary>
        public DataSet GetAdvancePayments(int OFF_Id, int CUS_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyPayment/GetAdvancePayments/",
                                              new PaymentGetAdvancePaymentsParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      CUS_Id = CUS_Id
                                                  }, null);
        }

        /// <summary>
        /// The invoice number and the OCR string are both sent on every call. A null or empty
        /// INH_OCRNumber is forwarded as given, since no argument is checked here.
        /// </summary>
        public DataSet GetInvoice(int OFF_Id, int REG_Id, int INH_InvoiceNo, string INH_OCRNumber)
        {
            return _callerBase.RestCall<DataSet>("/EconomyPayment/GetInvoice/",
                                              new PaymentGetInvoiceParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      REG_Id = REG_Id,
                                                      INH_InvoiceNo = INH_InvoiceNo,
                                                      INH_OCRNumber = INH_OCRNumber
                                                  }, null);
        }

        /// <summary>
        /// The nullable filters pass through untouched. For example, INH_InvoiceNo = null,
        /// CUS_CustomerCode = "C1" and Amount = 125.50m yield a parameter whose INH_InvoiceNo is
        /// null and whose Amount is 125.50.
        /// </summary>
        public DataSet GetInvoicesForInvoice(int OFF_Id, int REG_Id, int? INH_InvoiceNo, string CUS_CustomerCode, decimal? Amount)
        {
            return _callerBase.RestCall<DataSet>("/EconomyPayment/GetInvoicesForInvoice/",
                                              new PaymentGetInvoicesForInvoiceParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      REG_Id = REG_Id,
                                                      INH_InvoiceNo = INH_InvoiceNo,
                                                      CUS_CustomerCode = CUS_CustomerCode,
                                                      Amount = Amount
                                                  }, null);
        }

        /// <summary>
        /// Takes the same seven inputs as GetOrCreatePaymentOccasion but uses its own route and
        /// parameter type, and returns an int rather than a DataSet.
        /// </summary>
        public int CreatePaymentOccasion(int OFF_Id, int POC_REG_Id, int POC_BAA_Id, int POC_PAI_Id, LocalDate POC_Date, string POC_Number, decimal POC_Total)
        {
            return _callerBase.RestCall<int>("/EconomyPayment/CreatePaymentOccasion/",
                                              new PaymentCreatePaymentOccasionParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      POC_REG_Id = POC_REG_Id,
                                                      POC_BAA_Id = POC_BAA_Id,
                                                      POC_PAI_Id = POC_PAI_Id,
                                                      POC_Date = POC_Date,
                                                      POC_Number = POC_Number,
                                                      POC_Total = POC_Total
                                                  }, null);
        }

        /// <summary>
        /// Sends exactly the fields CreatePaymentOccasion sends. Only the route, parameter type and
        /// DataSet result differ, so callers choose between the two by the result shape they need.
        /// </summary>
        public DataSet GetOrCreatePaymentOccasion(int OFF_Id, int POC_REG_Id, int POC_BAA_Id, int POC_PAI_Id, LocalDate POC_Date, string POC_Number, decimal POC_Total)
        {
            return _callerBase.RestCall<DataSet>("/EconomyPayment/GetOrCreatePaymentOccasion/",
                                              new PaymentGetOrCreatePaymentOccasionParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      POC_REG_Id = POC_REG_Id,
                                                      POC_BAA_Id = POC_BAA_Id,
                                                      POC_PAI_Id = POC_PAI_Id,
                                                      POC_Date = POC_Date,
                                                      POC_Number = POC_Number,
                                                      POC_Total = POC_Total
                                                  }, null);
        }

        /// <summary>
        /// Sends a subset of the occasion fields: office, REG, BAA and date. There is no PAI id,
        /// number or total, so those cannot narrow this lookup.
        /// </summary>
        public DataSet GetPaymentOccasion(int OFF_Id, int POC_REG_Id, int POC_BAA_Id, LocalDate POC_Date)
        {
            return _callerBase.RestCall<DataSet>("/EconomyPayment/GetPaymentOccasion/",
                                              new PaymentGetPaymentOccasionParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      POC_REG_Id = POC_REG_Id,
                                                      POC_BAA_Id = POC_BAA_Id,
                                                      POC_Date = POC_Date
                                                  }, null);
        }

        /// <summary>
        /// Takes eighteen positional arguments: seven int ids, a LocalDate, nine decimals and a
        /// comment. The compiler cannot catch two decimals swapped at a call site, because the
        /// initializer maps by property name only after the positions are bound. For example,
        /// PaymentAmount 100m and PaymentAmountCustomer 95m reach the same-named properties, and no
        /// amount is summed or compared here.
        /// </summary>
        public bool ImportPayment(int OFF_Id, int INH_Id, int POC_Id, int REG_Id, LocalDate date, int ACC_Id_BankAccount, int CUR_Id, int USR_Id, decimal PaymentAmount, decimal PaymentAmountCustomer, decimal UsedAdvance, decimal UsedAdvanceCustomer, decimal Receivable_Standard, decimal Receivable_Customer, decimal DepreciationAmount, decimal DepreciationAmountCustomer, decimal ExchangeLoss, string Comment)
        {
            return _callerBase.RestCall<bool>("/EconomyPayment/ImportPayment/",
                                              new PaymentImportPaymentParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      INH_Id = INH_Id,
                                                      POC_Id = POC_Id,
                                                      REG_Id = REG_Id,
                                                      date = date,
                                                      ACC_Id_BankAccount = ACC_Id_BankAccount,
                                                      CUR_Id = CUR_Id,
                                                      USR_Id = USR_Id,
                                                      PaymentAmount = PaymentAmount,
                                                      PaymentAmountCustomer = PaymentAmountCustomer,
                                                      UsedAdvance = UsedAdvance,
                                                      UsedAdvanceCustomer = UsedAdvanceCustomer,
                                                      Receivable_Standard = Receivable_Standard,
                                                      Receivable_Customer= Receivable_Customer,
                                                      DepreciationAmount = DepreciationAmount,
                                                      DepreciationAmountCustomer = DepreciationAmountCustomer,
                                                      ExchangeLoss = ExchangeLoss,
                                                      Comment = Comment                                                      
                }, null);
        }

        /// <summary>
        /// The list reference is assigned to POC_Ids as is. A null or empty list is not
        /// special-cased and goes to RestCall like any other.
        /// </summary>
        public DataSet GetPaymentForOccasion(int OFF_Id, List<int> POC_Ids)
        {
            return _callerBase.RestCall<DataSet>("/EconomyPayment/GetPaymentForOccasion/",
                                              new PaymentGetPaymentForOccasionParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      POC_Ids = POC_Ids
                                                  }, null);
        }

        /// <summary>
        /// Looks up by a single sales-ledger transaction id and returns the DataSet unchanged.
        /// </summary>
        public DataSet GetPaymentForSalesLedgerTransaction(int OFF_Id, int SLT_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyPayment/GetPaymentForSalesLedgerTransaction/",
                                              new PaymentGetPaymentForSalesLedgerTransactionParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      SLT_Id = SLT_Id
                                                  }, null);
        }

        /// <summary>
        /// Looks up by invoice id within the office and returns the DataSet unchanged.
        /// </summary>
        public DataSet GetPaymentsForInvoice(int OFF_Id, int INH_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyPayment/GetPaymentsForInvoice/",
                                              new PaymentGetPaymentsForInvoiceParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      INH_Id = INH_Id
                                                  }, null);
        }

        /// <summary>
        /// Resolves an account given as a string to an int id through RestCall. The string is not
        /// trimmed or checked first.
        /// </summary>
        public int GetAccountId(int OFF_Id, string account)
        {
            return _callerBase.RestCall<int>("/EconomyPayment/GetAccountId/",
                                              new PaymentGetAccountIdParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      account = account
                                                  }, null);
        }

        /// <summary>
        /// The user id is sent alongside the transaction id. The bool result is passed back without
        /// being inspected here.
        /// </summary>
        public bool DeleteSalesLedgerTransaction(int OFF_Id, int SLT_Id, int USR_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyPayment/DeleteSalesLedgerTransaction/",
                                              new PaymentDeleteSalesLedgerTransactionParameter
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      SLT_Id = SLT_Id,
                                                      USR_Id = USR_Id
                                                  }, null);
        }
    }
}
