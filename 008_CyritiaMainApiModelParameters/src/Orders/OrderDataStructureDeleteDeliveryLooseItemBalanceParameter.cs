/*
 * Pairs OFF_Id with DLB_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteDeliveryLooseItemBalanceParameter
    {
        public int OFF_Id { get; set; }
        public int DLB_Id { get; set; }
    }
}
