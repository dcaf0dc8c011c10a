/*
 * Carries OFF_Id, ROU_Id and an Up flag that defaults to false.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteChangeOrderParameter
{
	public int OFF_Id { get; set; }
	public int ROU_Id { get; set; }

	public bool Up { get; set; }
}
