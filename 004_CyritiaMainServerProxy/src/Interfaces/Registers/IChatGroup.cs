using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers {
	/// <summary>
	/// Contract for chat groups, with no SetDefault.
	/// </summary>
	public interface IChatGroup {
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
		/// Gets a new ChatGroup.
		/// </summary>
		ChatGroup GetNew(int OFF_Id);
		/// <summary>
		/// Sets a ChatGroup to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int CHG_Id, bool CHG_Active);
		/// <summary>
		/// Checks if the ChatGroup can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int CHG_Id);
		/// <summary>
		/// Deletes the ChatGroup.
		/// </summary>
		bool Delete(int OFF_Id, int CHG_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int CHG_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Gets the ChatGroup specifed by the arguments.
		/// </summary>
		List<ChatGroup> Search(int OFF_Id, bool activeOnly);
		/// <summary>
		/// Gets the ChatGroup specifed by the Id.
		/// </summary>
		ChatGroup GetSingle(int OFF_Id, int CHG_Id);
		/// <summary>
		/// Saves the changes for a ChatGroup.
		/// </summary>
		void Save(ChatGroup mod);
	}
}
