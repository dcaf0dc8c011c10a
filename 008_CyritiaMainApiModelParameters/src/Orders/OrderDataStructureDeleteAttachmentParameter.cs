namespace Cyritia.Main.Api.Model.Parameters.Orders;

/// <summary>
/// Names the attachment DEA_Id to delete in office OFF_Id.
/// </summary>
public class OrderDataStructureDeleteAttachmentParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int DEA_Id { get; set; }
}
