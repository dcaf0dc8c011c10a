/*
 * Holds an OFF_Id and SER_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteShipmentExtraResourceParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int SER_Id { get; set; }
}
