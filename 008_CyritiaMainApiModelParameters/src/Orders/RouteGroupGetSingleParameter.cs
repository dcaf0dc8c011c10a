/*
 * Carries OFF_Id and ROG_Id, both ints defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGroupGetSingleParameter
{
	public int OFF_Id { get; set; }
	public int ROG_Id { get; set; }
}
