/*
 * Carries OFF_Id, SBP_Id and ShowCustomerCurrency, with no date range or type flags; each member
 * is left at its default until set.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Utility.Enums;
using Microsoft.AspNetCore.Http;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetTransactionsForSupplierBillPeriodParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
