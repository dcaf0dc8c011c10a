/*
 * Five ints: OFF_Id, the PPD_Id of the record and its PPD_PAC_Id, PPD_POD_Id and PPD_PSC_Id, all 0
 * by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSavePackagePODParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int PPD_Id { get; set; }
    public int PPD_PAC_Id { get; set; }
    public int PPD_POD_Id { get; set; }
    public int PPD_PSC_Id { get; set; }
}
