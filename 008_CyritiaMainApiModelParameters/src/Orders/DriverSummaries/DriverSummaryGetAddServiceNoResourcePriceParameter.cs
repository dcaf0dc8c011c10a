/*
 * Carries OFF_Id and PAS_Id, two ints left at 0 unless assigned.
 */
namespace Cyritia.Main.Api.Model.Parameters.Orders.DriverSummaries;

public class DriverSummaryGetAddServiceNoResourcePriceParameter
{
	public int OFF_Id { get; set; }
	public int PAS_Id { get; set; }

}
