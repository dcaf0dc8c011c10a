/*
 * Lookup input that pairs OFF_Id and ACO_Id with a ZipCode string, which is null when unset.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService;

public class OrderServiceGetCityParameter
{
	public int OFF_Id { get; set; }
	public int ACO_Id { get; set; }
	public string ZipCode { get; set; }
}
