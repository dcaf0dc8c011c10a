/*
 * Holds OFF_Id and SHI_Id, both plain ints that default to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;

public class OrderCheckSetShipmentDoNotAutoConsignParameter
{
	public int OFF_Id { get; set; }
	public int SHI_Id { get; set; }
}
