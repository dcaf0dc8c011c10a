/*
 * Four ints: OFF_Id, the DGP_Id of the record, and its DGP_DGO_Id and DGP_PAC_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveDangerousGoodsPackageParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int DGP_Id { get; set; }
    public int DGP_DGO_Id { get; set; }
    public int DGP_PAC_Id { get; set; }
}
