/*
 * Pairs OFF_Id with NRS_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteNotificationRequestSelectionParameter
    {
        public int OFF_Id { get; set; }
        public int NRS_Id { get; set; }
    }
}
