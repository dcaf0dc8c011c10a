/*
 * Four ints: OFF_Id, the PDA_Id of the record and its PDA_POD_Id and PDA_DEA_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureSaveProofOfDeliveryAttachmentParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj structure
    public int PDA_Id { get; set; }
    public int PDA_POD_Id { get; set; }
    public int PDA_DEA_Id { get; set; }
}
