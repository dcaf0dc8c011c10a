/*
 * Holds an OFF_Id and DCO_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteDeliveryCorrectionParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int DCO_Id { get; set; }
}
