/*
 * Pairs OFF_Id with RCU_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills
{
    public class ResourceCreditingSetCreditingUnitInactiveParameter
    {
        public int OFF_Id { get; set; }
        public int RCU_Id { get; set; }
    }
}
