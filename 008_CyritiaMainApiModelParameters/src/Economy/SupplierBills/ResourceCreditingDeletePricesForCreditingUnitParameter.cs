/*
 * Pairs OFF_Id with RCU_Id as two settable ints, each zero when the caller leaves it unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ResourceCreditingDeletePricesForCreditingUnitParameter
    {
        public int OFF_Id { get; set; }
        public int RCU_Id { get; set; }
    }
}
