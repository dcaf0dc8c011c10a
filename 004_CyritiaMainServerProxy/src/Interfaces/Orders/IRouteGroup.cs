using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	/// <summary>
	/// Contract for maintaining route groups; Route Search takes a ROG_Id, which ties routes to
	/// these groups.
	/// </summary>
	public interface IRouteGroup {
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
		/// Gets a new RouteGroup.
		/// </summary>
		RouteGroup GetNew(int OFF_Id);
		/// <summary>
		/// Sets a new Default RouteGroup.
		/// </summary>
		List<RouteGroup> SetDefault(int OFF_Id, int ROG_Id);
		/// <summary>
		/// Sets a RouteGroup to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int ROG_Id, bool ROG_Active);
		/// <summary>
		/// Checks if the RouteGroup can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int ROG_Id);
		/// <summary>
		/// Deletes the RouteGroup.
		/// </summary>
		bool Delete(int OFF_Id, int ROG_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int ROG_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Searchs the specified OFF_Id.
		/// </summary>
		List<RouteGroup> Search(int OFF_Id, bool activeOnly);
		/// <summary>
		/// Gets the RouteGroup specifed by the Id.
		/// </summary>
		RouteGroup GetSingle(int OFF_Id, int ROG_Id);
		/// <summary>
		/// Saves the changes for the specied RouteGroup.
		/// </summary>
		void Save(RouteGroup mod);
	}
}
