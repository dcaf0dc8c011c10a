/*
 * Has the same members as the orders summary parameter: OFF_Id, an MRT_MasterResourceType value,
 * start and end dates, and IncludeFuelExtra.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Orders.DriverSummaries;

public class DriverSummaryGetSummaryForWorkingSessionParameter
{
	public int OFF_Id { get; set; }
	public MRT_MasterResourceType MRT_Id { get; set; }
	public DateTime StartDate { get; set; }
	public DateTime EndDate { get; set; }
	public bool IncludeFuelExtra { get; set; }

}
