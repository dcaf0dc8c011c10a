/*
 * Holds an OFF_Id and DEL_Id pair; both ints start at 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class OrderDataStructureDeleteDeliveryPackagesParameter
{
    public int OFF_Id { get; set; }
    public int DEL_Id { get; set; }
}
