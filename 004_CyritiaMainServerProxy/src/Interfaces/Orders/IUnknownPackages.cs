using System;
using System.Data;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	/// <summary>
	/// Contract for looking up unknown packages registered at hubs.
	/// </summary>
	public interface IUnknownPackages {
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
		/// Returns a DataSet rather than a model, so callers read the single entry from its table
		/// rows.
		/// </summary>
		DataSet GetSingle(int OFF_Id, int UPS_Id);

		/// <summary>
		/// UPS_PackageId is a free text filter alongside the hub and the date range.
		/// </summary>
		DataSet GetAll(int OFF_Id, int HUB_Id, string UPS_PackageId, DateTime DateFrom, DateTime DateTo);

		/// <summary>
		/// Returns the hubs offered as the HUB_Id filter of GetAll.
		/// </summary>
		DataSet GetHubs(int OFF_Id);
	}
}
