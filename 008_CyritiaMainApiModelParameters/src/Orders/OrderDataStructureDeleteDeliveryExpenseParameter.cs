/*
 * Holds an OFF_Id and PEX_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteDeliveryExpenseParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int PEX_Id { get; set; }
}
