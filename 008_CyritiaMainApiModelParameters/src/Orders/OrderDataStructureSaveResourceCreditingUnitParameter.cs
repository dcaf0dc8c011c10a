/*
 * Pairs OFF_Id with one ResourceCreditingUnit object held in resourceCreditingUnit.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureSaveResourceCreditingUnitParameter
    {
        public int OFF_Id { get; set; }
        public ResourceCreditingUnit resourceCreditingUnit { get; set; }
    }
}
