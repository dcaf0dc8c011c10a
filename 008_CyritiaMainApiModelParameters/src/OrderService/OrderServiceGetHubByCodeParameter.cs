/*
 * Holds OFF_Id and a HUB_Code string, which stays null if never assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService;

public class OrderServiceGetHubByCodeParameter
{
	public int OFF_Id { get; set; }
	public string HUB_Code { get; set; }
}
