/*
 * Holds OFF_Id and ROU_Id only; no flag travels with them.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteSetDefaultParameter
{
	public int OFF_Id { get; set; }
	public int ROU_Id { get; set; }

}
