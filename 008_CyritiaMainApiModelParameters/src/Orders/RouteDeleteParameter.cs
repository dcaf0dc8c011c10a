/*
 * Holds OFF_Id and ROU_Id; both are 0 if the caller sets nothing.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteDeleteParameter
{
	public int OFF_Id { get; set; }
	public int ROU_Id { get; set; }
}
