/*
 * Pairs OFF_Id with DEL_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureCalculateDeliveryPriceLookupValuesParameter
    {
        public int OFF_Id { get; set; }
        public int DEL_Id { get; set; }
    }
}
