/*
 * Carries a single OFF_Id int, which reads zero unless the caller sets it.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ResourceCreditingRefreshIncomeAndCostParameter
    {
        public int OFF_Id { get; set; }
    }
}
