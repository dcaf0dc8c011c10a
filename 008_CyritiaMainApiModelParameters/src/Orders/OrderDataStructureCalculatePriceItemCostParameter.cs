/*
 * Pairs OFF_Id with PIT_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureCalculatePriceItemCostParameter
    {
        public int OFF_Id { get; set; }
        public int PIT_Id { get; set; }
    }
}
