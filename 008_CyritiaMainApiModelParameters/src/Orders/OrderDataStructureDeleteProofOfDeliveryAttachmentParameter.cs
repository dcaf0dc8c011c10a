/*
 * Holds an OFF_Id and PDA_Id pair, two ints that start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteProofOfDeliveryAttachmentParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int PDA_Id { get; set; }
}
