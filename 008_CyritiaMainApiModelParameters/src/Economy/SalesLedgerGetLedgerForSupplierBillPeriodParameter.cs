/*
 * Carries OFF_Id, SBP_Id and ShowCustomerCurrency, the same members as every SBP_Id-keyed sales
 * ledger parameter.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.Api.Model.Parameters.Economy
{
    public class SalesLedgerGetLedgerForSupplierBillPeriodParameter
    {
        public int OFF_Id { get; set; }
        public int SBP_Id { get; set; }
        public bool ShowCustomerCurrency { get; set; }
    }
}
