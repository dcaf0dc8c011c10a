/*
 * Carries OFF_Id, INP_Id and ShowCustomerCurrency; unlike SalesLedgerGetTransactionsParameter, it
 * has no date range or Invoices, Payments and CreditNotes flags.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Enums;
using Microsoft.AspNetCore.Http;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetTransactionsForInvoicePeriodParameter
    {
        public int OFF_Id { get; set; }
        public int INP_Id { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
