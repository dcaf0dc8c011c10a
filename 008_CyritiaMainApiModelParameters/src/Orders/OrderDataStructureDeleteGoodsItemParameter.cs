namespace Cyritia.Main.Api.Model.Parameters.Orders;

/// <summary>
/// Names the goods item GOI_Id to delete in office OFF_Id.
/// </summary>
public class OrderDataStructureDeleteGoodsItemParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int GOI_Id { get; set; }
}
