/*
 * Holds OFF_Id with DEL_Id, DEL_ExternalId and DEL_FreightBill; unset ints are 0 and unset strings
 * are null.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService;

public class OrderServiceGetOrderIdParameter
{
	public int OFF_Id { get; set; }
	public int DEL_Id { get; set; }
	public string DEL_ExternalId { get; set; }
	public string DEL_FreightBill { get; set; }
}
