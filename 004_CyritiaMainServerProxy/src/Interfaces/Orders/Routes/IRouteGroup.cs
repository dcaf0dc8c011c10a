namespace Cyritia.Main.ServerProxy.Interfaces.Orders.Routes {
	/// <summary>
	/// Contract holding only the transaction calls.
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
	}
}
