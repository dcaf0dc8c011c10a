/*
 * Pairs OFF_Id with DGO_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteDangerousGoodsParameter
    {
        public int OFF_Id { get; set; }
        public int DGO_Id { get; set; }
    }
}
