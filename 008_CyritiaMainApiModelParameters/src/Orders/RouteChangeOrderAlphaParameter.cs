/*
 * Holds OFF_Id and a lower-case falling flag, false by default.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteChangeOrderAlphaParameter
{
	public int OFF_Id { get; set; }
	public bool falling { get; set; }
}
