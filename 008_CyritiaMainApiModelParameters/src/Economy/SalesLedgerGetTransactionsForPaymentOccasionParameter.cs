/*
 * Carries OFF_Id, POC_Id and ShowCustomerCurrency, without the date range and type flags that
 * SalesLedgerGetTransactionsParameter holds.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Enums;
using Microsoft.AspNetCore.Http;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetTransactionsForPaymentOccasionParameter
    {
        public int OFF_Id { get; set; }
        public int POC_Id { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
