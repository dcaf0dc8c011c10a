/*
 * Holds OFF_Id, HUB_Id, a UPS_PackageId string, and DateFrom and DateTo, which are not nullable.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class UnknownPackagesGetAllParameter
{
	public int OFF_Id { get; set; }
	public int HUB_Id { get; set; }
	public string UPS_PackageId { get; set; }
	public DateTime DateFrom { get; set; }
	public DateTime DateTo { get; set; }
}
