namespace Cyritia.Main.Api.Model.Parameters.Orders;

/// <summary>
/// Names the package scan PSC_Id to delete in office OFF_Id.
/// </summary>
public class OrderDataStructureDeletePackageScanParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int PSC_Id { get; set; }
}
