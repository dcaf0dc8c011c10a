/*
 * Pairs OFF_Id with DPR_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteDeliveryProductParameter
    {
        public int OFF_Id { get; set; }
        public int DPR_Id { get; set; }
    }
}
