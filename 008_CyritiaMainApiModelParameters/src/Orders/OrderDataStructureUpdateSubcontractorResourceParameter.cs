namespace Cyritia.Main.Api.Model.Parameters.Orders;

/// <summary>
/// Sets the subcontractor resource text of shipment SHI_Id.
/// </summary>
public class OrderDataStructureUpdateSubcontractorResourceParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int SHI_Id { get; set; }

    // obj structure
    public string SHI_SubcontractorResource { get; set; }
}
