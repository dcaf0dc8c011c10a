using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	/// <summary>
	/// Used for all trash/untrashing actions on any order table.
	/// </summary>
	public interface ITrash {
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
		/// Miss specified delivery
		/// </summary>
		/// <param name="OFF_Id">Office Id</param>
		/// <param name="DEL_Id">The Delivery Id</param>
		/// <param name="USR_Id">User Id</param>
		/// <param name="DEL_MissedFactor">If not null, this value will be used. Otherwise a factor will be fetched i both the crrency base settings and the specified price category</param>
		/// <returns>True if miss went successfully, otherwise false</returns>
		bool MissDelivery(int OFF_Id, int DEL_Id, int USR_Id, decimal? DEL_MissedFactor);
		/// <summary>
		/// Trashes the delivery either because the delivery has been combined or is trashed
		/// </summary>
		/// <param name="OFF_Id">Office Id</param>
		/// <param name="DEL_Id">If the DEL_Id matches the other DEL_Id, it's a simple trash, if not, we want to combine the delivery</param>
		/// <param name="DEL_DEL_Id_Combination">The Delivery Id match the other deliveries if this is set</param>
		/// <param name="USR_Id">User Id</param>
		/// <param name="EDT_Id">The type of edit</param>
		/// <param name="ApplyFee">Should a missed fee be applied?</param>
		bool TrashDelivery(int OFF_Id, int DEL_Id, int DEL_DEL_Id_Combination, int USR_Id, int EDT_Id, bool ApplyFee);
	}
}
