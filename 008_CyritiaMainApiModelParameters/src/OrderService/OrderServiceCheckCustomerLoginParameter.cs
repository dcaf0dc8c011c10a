/*
 * Holds the OFF_Id, CUS_Id and EDT_Id ints plus Username and Password strings, which are null when
 * unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService;

public class OrderServiceCheckCustomerLoginParameter
{
	public int OFF_Id { get; set; }
	public int CUS_Id { get; set; }
	public int EDT_Id { get; set; }
	public string Username { get; set; }
	public string Password { get; set; }

}
