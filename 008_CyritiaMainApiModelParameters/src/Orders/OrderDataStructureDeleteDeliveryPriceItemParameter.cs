/*
 * Holds an OFF_Id and PIT_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteDeliveryPriceItemParameter
{
    public int OFF_Id { get; set; }
    public int PIT_Id { get; set; }
}
