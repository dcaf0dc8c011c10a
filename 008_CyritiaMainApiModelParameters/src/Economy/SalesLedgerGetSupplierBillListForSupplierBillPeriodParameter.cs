/*
 * Carries OFF_Id, SBP_Id and ShowCustomerCurrency, matching
 * SalesLedgerGetLedgerForSupplierBillPeriodParameter member for member.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetSupplierBillListForSupplierBillPeriodParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
