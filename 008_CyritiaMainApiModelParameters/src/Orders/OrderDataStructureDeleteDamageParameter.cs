namespace Cyritia.Main.Api.Model.Parameters.Orders;

/// <summary>
/// Names the damage DAM_Id to delete in office OFF_Id.
/// </summary>
public class OrderDataStructureDeleteDamageParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int DAM_Id { get; set; }
}
