/*
 * Holds only OFF_Id and ROU_Id, the same pair as the route-delete parameter.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteCheckDeleteParameter
{
	public int OFF_Id { get; set; }
	public int ROU_Id { get; set; }
}
