/*
 * Holds OFF_Id and ROU_Id, the same pair used by several route parameters here.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGetSingleParameter
{
	public int OFF_Id { get; set; }
	public int ROU_Id { get; set; }
}
