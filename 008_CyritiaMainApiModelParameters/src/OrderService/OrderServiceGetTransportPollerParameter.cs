/*
 * Holds two int ids, OFF_Id and EDT_Id, both 0 when not set.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService;

public class OrderServiceGetTransportPollerParameter
{
	public int OFF_Id { get; set; }
	public int EDT_Id { get; set; }
}
