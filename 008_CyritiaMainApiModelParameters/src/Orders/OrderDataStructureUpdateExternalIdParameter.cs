/*
 * Pairs OFF_Id and SHI_Id with the SHI_ExternalId string, null until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureUpdateExternalIdParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int SHI_Id { get; set; }
    public string SHI_ExternalId { get; set; }
}
