using System;
using System.Data;
using Cyritia.Main.Model.Order;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	/// <summary>
	/// Contract for listing transferred packages by hub and date range.
	/// </summary>
	public interface ITransferPackages {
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
		/// DEL_Id is passed as a string here, unlike the integer delivery ids used by the other
		/// contracts.
		/// </summary>
		DataSet GetAll(int OFF_Id, int HUB_Id, string DEL_Id, DateTime DateFrom, DateTime DateTo);

		/// <summary>
		/// Returns the hubs that can be chosen as the HUB_Id filter of GetAll.
		/// </summary>
		DataSet GetHubs(int OFF_Id);

		/// <summary>
		/// Returns default delivery values for the office as an untyped DataSet.
		/// </summary>
		DataSet GetDefaultDeliveryValues(int OFF_Id);
	}
}
