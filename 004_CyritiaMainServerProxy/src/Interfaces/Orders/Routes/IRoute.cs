using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders.Routes {
	/// <summary>
	/// Contract for route data exported to Excel.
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
		/// Line haul routes only, with the Delivery and Pickup exports as separate calls.
		/// </summary>
		DataSet GetAllForExcelExportLineHaul(int OFF_Id);

		DataSet GetAllForExcelExportDelivery(int OFF_Id);

		DataSet GetAllForExcelExportPickup(int OFF_Id);
	}
}
