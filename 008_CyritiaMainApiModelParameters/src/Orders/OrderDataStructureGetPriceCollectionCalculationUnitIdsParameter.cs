/*
 * Pairs OFF_Id with PCC_Id as two settable ints, each zero when the caller leaves it unset.
 */
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureGetPriceCollectionCalculationUnitIdsParameter
    {
        public int OFF_Id { get; set; }
        public int PCC_Id { get; set; }
    }
}
