/*
 * Pairs OFF_Id with DGP_Id as two settable ints, each zero unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders
{
    public class OrderDataStructureDeleteDangerousGoodsPackageParameter
    {
        public int OFF_Id { get; set; }
        public int DGP_Id { get; set; }
    }
}
