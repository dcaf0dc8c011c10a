/*
 * Holds OFF_Id and a FreightBills list, which is null rather than empty when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders.OrderCheck;

public class OrderCheckFreightBillExistsParameter
{
	public int OFF_Id { get; set; }
	public List<string> FreightBills { get; set; }
}
