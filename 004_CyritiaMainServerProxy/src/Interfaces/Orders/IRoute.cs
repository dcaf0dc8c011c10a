using System;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	/// <summary>
	/// Contract for maintaining routes within an office, including default, active flag, display
	/// order and deletion.
	/// </summary>
	public interface IRoute {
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
		/// Gets a new Route.
		/// </summary>
		Route GetNew(int OFF_Id);
		/// <summary>
		/// Sets a new Default Route.
		/// </summary>
		List<Route> SetDefault(int OFF_Id, int ROU_Id);
		/// <summary>
		/// Sets a Route to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int ROU_Id, bool ROU_Active);
		/// <summary>
		/// Checks if the Route can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int ROU_Id);
		/// <summary>
		/// Deletes the Route.
		/// </summary>
		bool Delete(int OFF_Id, int ROU_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int ROU_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Gets the Route specifed by the arguments.
		/// </summary>
		List<Route> Search(int OFF_Id, string searchText, DateTime? fromDate, DateTime? toDate, string searchMode, bool activeOnly, int ROG_Id);
		/// <summary>
		/// Gets the Route specifed by the Id.
		/// </summary>
		Route GetSingle(int OFF_Id, int ROU_Id);
		/// <summary>
		/// Saves the changes for a Route.
		/// </summary>
		void Save(Route mod);
	}
}
