namespace Cyritia.Main.Api.Model.Parameters.Orders;

/// <summary>
/// Names the damage package link DAP_Id to delete in office OFF_Id.
/// </summary>
public class OrderDataStructureDeleteDamagePackageParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int DAP_Id { get; set; }
}
