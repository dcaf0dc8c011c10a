/*
 * Declares a driver summary contract with transaction calls and two queries. Both queries take an
 * office, a master resource type, a start and end date, and a flag for including fuel extras, and
 * both return summary rows. A boolean lookup keyed by office and PAS_Id completes it.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Registers;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders.DriverSummaries {
	public interface IDriverSummary {

		/// <summary>
		/// Begins the transaction.
		/// </summary>
		bool BeginTransaction();
		/// <summary>
		/// Commits the transaction.
		/// </summary>
		bool CommitTransaction();
		/// <summary>
		/// Rollback the transaction.
		/// </summary>
		void RollbackTransaction();

		/// <summary>
		/// Same arguments and return type as GetSummaryForOrders; only the method chosen decides
		/// which grouping the rows follow.
		/// </summary>
		List<Model.DriverSummary.SummaryRow> GetSummaryForWorkingSession(int OFF_Id, MRT_MasterResourceType MRT_Id, System.DateTime StartDate, System.DateTime EndDate, bool IncludeFuelExtra);

		List<Model.DriverSummary.SummaryRow> GetSummaryForOrders(int OFF_Id, MRT_MasterResourceType MRT_Id, System.DateTime StartDate, System.DateTime EndDate, bool IncludeFuelExtra);

		bool GetAddServiceNoResourcePrice(int OFF_Id, int PAS_Id);

	}
}
