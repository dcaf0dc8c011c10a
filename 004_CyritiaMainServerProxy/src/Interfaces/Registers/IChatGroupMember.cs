using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers {
	/// <summary>
	/// Contract for chat group members, with no GetNew, Search or GetSingle.
	/// </summary>
	public interface IChatGroupMember {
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
		/// Sets a ChatGroupMember to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int CGM_Id, bool CGM_Active);
		/// <summary>
		/// Checks if the ChatGroupMember can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int CGM_Id);
		/// <summary>
		/// Deletes the ChatGroupMember.
		/// </summary>
		bool Delete(int OFF_Id, int CGM_Id);
		/// <summary>
		/// Deletes all members specified by office, group and user
		/// </summary>
		bool DeleteByGroupAndUser(int OFF_Id, int CHG_Id, int USR_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int CGM_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Saves the changes for a ChatGroupMember.
		/// </summary>
		void Save(ChatGroupMember mod);
	}
}
