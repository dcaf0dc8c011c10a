/*
 * Contract for sales ledger reports per OFF_Id, every one returned as a DataSet. Report families
 * come in variants: one scoped by REG_Id with DateTime bounds, and others keyed by a single
 * INP_Id, POC_Id, SBP_Id or SLE_Id. Most calls take a ShowCustomerCurrency flag; the summary calls
 * and the last two Other calls do not.
 */
using System;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface ISalesLedger
    {
        //Transactions Lists
        DataSet GetTransactions(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean Invoices, Boolean Payments, Boolean CreditNotes, Boolean ShowCustomerCurrency);
        /// <summary>
        /// Needs only an INP_Id instead of REG_Id and dates; the POC_Id and SBP_Id variants below
        /// follow the same pattern.
        /// </summary>
        DataSet GetTransactionsForInvoicePeriod(int OFF_Id, int INP_Id, Boolean ShowCustomerCurrency);
        DataSet GetTransactionsForPaymentOccasion(int OFF_Id, int POC_Id, Boolean ShowCustomerCurrency);
        DataSet GetTransactionsForSupplierBillPeriod(int OFF_Id, int SBP_Id, Boolean ShowCustomerCurrency);

        //Ledger
        DataSet GetLedger(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean Invoices, Boolean Payments, Boolean CreditNotes, Boolean ShowCustomerCurrency);
        /// <summary>
        /// The ledger variants mirror the transaction variants parameter for parameter.
        /// </summary>
        DataSet GetLedgerForInvoicePeriod(int OFF_Id, int INP_Id, Boolean ShowCustomerCurrency);
        DataSet GetLedgerForPaymentOccasion(int OFF_Id, int POC_Id, Boolean ShowCustomerCurrency);
        DataSet GetLedgerForSupplierBillPeriod(int OFF_Id, int SBP_Id, Boolean ShowCustomerCurrency);

        //Account
        DataSet GetAccount(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean Invoices, Boolean Payments, Boolean CreditNotes, Boolean ShowCustomerCurrency);
        /// <summary>
        /// The account variants take the same arguments as the ledger variants.
        /// </summary>
        DataSet GetAccountForInvoicePeriod(int OFF_Id, int INP_Id, Boolean ShowCustomerCurrency);
        DataSet GetAccountForPaymentOccasion(int OFF_Id, int POC_Id, Boolean ShowCustomerCurrency);
        DataSet GetAccountForSupplierBillPeriod(int OFF_Id, int SBP_Id, Boolean ShowCustomerCurrency);

        //Invoice
        DataSet GetOpenInvoiceSnapShot(int OFF_Id, int REG_Id, DateTime DateTo, Boolean ShowCustomerCurrency, Boolean ExpiredOnly);
        /// <summary>
        /// Without dates, GetInvoiceList takes REG_Id only; GetInvoiceListTimePeriod adds the
        /// DateFrom and DateTo bounds.
        /// </summary>
        DataSet GetInvoiceList(int OFF_Id, int REG_Id, Boolean ShowCustomerCurrency);
        DataSet GetInvoiceListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean ShowCustomerCurrency);
        DataSet GetInvoiceListForInvoicePeriod(int OFF_Id, int INP_Id, Boolean ShowCustomerCurrency);
        /// <summary>
        /// The export variant is keyed by SLE_Id alone, as are the matching supplier bill and
        /// payment export lists.
        /// </summary>
        DataSet GetInvoiceListForExport(int OFF_Id, int SLE_Id, Boolean ShowCustomerCurrency);

        //Supplier Bill
        DataSet GetSupplierBillList(int OFF_Id, int REG_Id, Boolean ShowCustomerCurrency);
        DataSet GetSupplierBillListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean ShowCustomerCurrency);
        DataSet GetSupplierBillListForSupplierBillPeriod(int OFF_Id, int SBP_Id, Boolean ShowCustomerCurrency);
        DataSet GetSupplierBillListForExport(int OFF_Id, int SLE_Id, Boolean ShowCustomerCurrency);

        //Payment
        DataSet GetPaymentList(int OFF_Id, int REG_Id, Boolean ShowCustomerCurrency);
        /// <summary>
        /// Payment lists follow the invoice list shape, with POC_Id taking the place of INP_Id.
        /// </summary>
        DataSet GetPaymentListTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean ShowCustomerCurrency);
        DataSet GetPaymentListForPaymentOccasion(int OFF_Id, int POC_Id, Boolean ShowCustomerCurrency);
        DataSet GetPaymentListForExport(int OFF_Id, int SLE_Id, Boolean ShowCustomerCurrency);

        //Summary
        DataSet GetInvoicePeriodSummary(int OFF_Id, int REG_Id);
        /// <summary>
        /// Each summary comes as a REG_Id-only call and, for most, a TimePeriod call adding date
        /// bounds; GetInvoiceExpireSummary has no dated form.
        /// </summary>
        DataSet GetInvoicePeriodSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo);
        DataSet GetSupplierBillSummary(int OFF_Id, int REG_Id);
        DataSet GetSupplierBillSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo);
        DataSet GetPaymentSummary(int OFF_Id, int REG_Id);
        DataSet GetPaymentSummaryTimePeriod(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo);
        DataSet GetInvoiceExpireSummary(int OFF_Id, int REG_Id);
        /// <summary>
        /// Takes the date bounds directly and an IncludeDeliveryNumber flag, with no
        /// ShowCustomerCurrency.
        /// </summary>
        DataSet GetIntraCommunityTurnoverSummary(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean IncludeDeliveryNumber);

        //Other
        DataSet GetDirectPayments(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo, Boolean ShowCustomerCurrency);
        DataSet getActualPaymentDays(int OFF_Id, int REG_Id, DateTime DateFrom, DateTime DateTo);
        /// <summary>
        /// Adds a CUS_Id to the REG_Id scope and takes no dates.
        /// </summary>
        DataSet getAdvancePerCustomer(int OFF_Id, int REG_Id, int CUS_Id);
    }
}
