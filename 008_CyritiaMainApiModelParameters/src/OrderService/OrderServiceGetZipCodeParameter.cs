/*
 * Mirrors the city-lookup parameter, with City in place of ZipCode, alongside OFF_Id and ACO_Id.
 */
namespace Cyritia.Main.Api.Model.Parameters.OrderService;

public class OrderServiceGetZipCodeParameter
{
	public int OFF_Id { get; set; }
	public int ACO_Id { get; set; }
	public string City { get; set; }
}
