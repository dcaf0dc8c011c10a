/*
 * Pairs OFF_Id with DDO_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteDeliveryOptionParameter
    {
        public int OFF_Id { get; set; }
        public int DDO_Id { get; set; }
    }
}
