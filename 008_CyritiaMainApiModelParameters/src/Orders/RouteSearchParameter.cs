/*
 * Route search input: a text string, nullable fromDate and toDate bounds, a string searchMode,
 * activeOnly, and ROG_Id and REG_Id ints defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class RouteSearchParameter
{
	public int OFF_Id { get; set; }
	public string searchText { get; set; }
	public DateTime? fromDate { get; set; }
	public DateTime? toDate { get; set; }
	public string searchMode { get; set; }
	public bool activeOnly { get; set; }
	public int ROG_Id { get; set; }
	public int REG_Id { get; set; }
}
