/*
 * Four query shapes for driver and vehicle summaries. They differ only by name and by keying on
 * EMP_Id or VHC_Id. Each also takes a StartDate/EndDate span and a fuel-extra flag.
 */
using System;

namespace Cyritia.Main.Api.Model.Parameters.Reports.Queries
{
	public class DriverSummaryGetDriverSummaryDataForWorkingSessionParameter
	{
		public int OFF_Id { get; set; }
		public int EMP_Id { get; set; }
		/// <summary>
		/// A DateTime left unset holds DateTime.MinValue, so a caller that omits either end sends
		/// that value rather than no value.
		/// </summary>
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public bool IncludeFuelExtra { get; set; }
	}

	public class DriverSummaryGetDriverSummaryDataForOrdersParameter
	{
		public int OFF_Id { get; set; }
		public int EMP_Id { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		/// <summary>
		/// This shape has the same fields as the working-session variant above; only the class name
		/// tells the two requests apart.
		/// </summary>
		public bool IncludeFuelExtra { get; set; }
	}

	public class DriverSummaryGetVehicleSummaryDataForWorkingSessionParameter
	{
		public int OFF_Id { get; set; }
		public int VHC_Id { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public bool IncludeFuelExtra { get; set; }
	}

	public class DriverSummaryGetVehicleSummaryDataForOrdersParameter
	{
		public int OFF_Id { get; set; }
		public int VHC_Id { get; set; }
		public DateTime StartDate { get; set; }
		public DateTime EndDate { get; set; }
		public bool IncludeFuelExtra { get; set; }
	}
}
