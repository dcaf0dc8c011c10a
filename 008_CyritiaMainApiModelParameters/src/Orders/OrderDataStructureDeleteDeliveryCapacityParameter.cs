/*
 * Pairs OFF_Id with DCA_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteDeliveryCapacityParameter
    {
        public int OFF_Id { get; set; }
        public int DCA_Id { get; set; }
    }
}
