/*
 * Holds OFF_Id, HUB_Id, a DEL_Id typed as string, and a DateFrom/DateTo range that is not
 * nullable.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders;

public class TransferPackagesGetAllParameter
{
	public int OFF_Id { get; set; }
	public int HUB_Id { get; set; }
	public string DEL_Id { get; set; }
	public DateTime DateFrom { get; set; }
	public DateTime DateTo { get; set; }
}
