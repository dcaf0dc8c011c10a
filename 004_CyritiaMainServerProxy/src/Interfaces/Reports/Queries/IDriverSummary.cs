/*
 * Declares transaction control and four reads that each return a Summary for a StartDate to
 * EndDate range with an IncludeFuelExtra flag. Two reads are keyed by EMP_Id and two by VHC_Id.
 * Each pair has a WorkingSession variant and an Orders variant.
 */
using System;
using Cyritia.Main.Model;
using Cyritia.Main.Model.DriverSummary;

namespace Cyritia.Main.ServerProxy.Interfaces.Reports.Queries
{
	public interface IDriverSummary
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		Summary GetDriverSummaryDataForWorkingSession(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra);
		Summary GetDriverSummaryDataForOrders(int OFF_Id, int EMP_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra);
		Summary GetVehicleSummaryDataForWorkingSession(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra);
		Summary GetVehicleSummaryDataForOrders(int OFF_Id, int VHC_Id, DateTime StartDate, DateTime EndDate, bool IncludeFuelExtra);
	}
}
