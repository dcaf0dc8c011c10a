namespace Cyritia.Main.Api.Model.Parameters.Orders;

/// <summary>
/// Names the package proof-of-delivery link PPD_Id to delete in office OFF_Id.
/// </summary>
public class OrderDataStructureDeletePackagePODParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int PPD_Id { get; set; }
}
