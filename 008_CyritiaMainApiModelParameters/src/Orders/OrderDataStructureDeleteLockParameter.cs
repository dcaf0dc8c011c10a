namespace Cyritia.Main.Api.Model.Parameters.Orders;

/// <summary>
/// Names the lock LOC_Id to delete in office OFF_Id.
/// </summary>
public class OrderDataStructureDeleteLockParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int LOC_Id { get; set; }
}
