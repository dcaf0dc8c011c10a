/*
 * Holds an OFF_Id and PAS_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteDeliveryAddServiceParameter
{
    // object id
    public int OFF_Id { get; set; }

    // obj id
    public int PAS_Id { get; set; }
}
