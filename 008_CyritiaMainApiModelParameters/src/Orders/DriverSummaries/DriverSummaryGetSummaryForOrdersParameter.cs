/*
 * Date-range request with OFF_Id, an MRT_MasterResourceType value and an IncludeFuelExtra flag;
 * StartDate and EndDate default to DateTime.MinValue.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Api.Model.Parameters.Orders.DriverSummaries;

public class DriverSummaryGetSummaryForOrdersParameter
{
	public int OFF_Id { get; set; }
	public MRT_MasterResourceType MRT_Id { get; set; }
	public DateTime StartDate { get; set; }
	public DateTime EndDate { get; set; }
	public bool IncludeFuelExtra { get; set; }

}
