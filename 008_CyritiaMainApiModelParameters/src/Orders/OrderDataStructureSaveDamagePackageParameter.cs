/*
 * Four ints: OFF_Id, the DAP_Id of the record, and its DAP_DAM_Id and DAP_PAC_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveDamagePackageParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int DAP_Id { get; set; }
    public int DAP_DAM_Id { get; set; }
    public int DAP_PAC_Id { get; set; }
}
