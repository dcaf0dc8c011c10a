/*
 * Holds only OFF_Id, an int left at 0 unless set.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteGetNewParameter
{
	public int OFF_Id { get; set; }
}
