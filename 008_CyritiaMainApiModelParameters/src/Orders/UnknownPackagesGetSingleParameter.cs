/*
 * Holds OFF_Id and UPS_Id, both ints defaulting to 0.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class UnknownPackagesGetSingleParameter
{
	public int OFF_Id { get; set; }
	public int UPS_Id { get; set; }
}
