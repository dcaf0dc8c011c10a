namespace Cyritia.Main.Api.Model.Parameters.Orders;

/// <summary>
/// Filter for listing route groups within one office; the office id scopes every request in this
/// set.
/// </summary>
public class RouteGroupSearchParameter
{
	public int OFF_Id { get; set; }
	public bool activeOnly { get; set; }

}
