/*
 * Pairs OFF_Id with QUR_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteQueryReplyParameter
    {
        public int OFF_Id { get; set; }
        public int QUR_Id { get; set; }
    }
}
