/*
 * Pairs OFF_Id with NOR_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteNotificationRequestParameter
    {
        public int OFF_Id { get; set; }
        public int NOR_Id { get; set; }
    }
}
