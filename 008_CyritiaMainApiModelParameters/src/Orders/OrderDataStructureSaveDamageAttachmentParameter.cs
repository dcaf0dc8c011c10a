/*
 * Four ints: OFF_Id, the DAA_Id of the record, and its DAA_DAM_Id and DAA_DEA_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveDamageAttachmentParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int DAA_Id { get; set; }
    public int DAA_DAM_Id { get; set; }
    public int DAA_DEA_Id { get; set; }
}
