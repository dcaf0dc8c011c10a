/*
 * Carries two ints, OFF_Id and DAA_Id, each 0 until set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteDamageAttachmentParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int DAA_Id { get; set; }
}
