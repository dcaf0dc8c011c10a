/*
 * Holds an OFF_Id and DEX_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteDeliveryDirectExpenseParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int DEX_Id { get; set; }
}
