using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers {
	/// <summary>
	/// Contract for the bank register; the other registers use the same shape of methods.
	/// </summary>
	public interface IBank {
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
		/// Gets a new Bank.
		/// </summary>
		Bank GetNew(int OFF_Id);
		/// <summary>
		/// Sets a new Default Bank.
		/// </summary>
		List<Bank> SetDefault(int OFF_Id, int BAN_Id);
		/// <summary>
		/// Sets a Bank to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int BAN_Id, bool BAN_Active);
		/// <summary>
		/// Checks if the Bank can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int BAN_Id);
		/// <summary>
		/// Deletes the Bank.
		/// </summary>
		bool Delete(int OFF_Id, int BAN_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int BAN_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Gets the bank specifed by the arguments.
		/// </summary>
		List<Bank> Search(int OFF_Id, bool activeOnly);
		/// <summary>
		/// Gets the bank specifed by the Id.
		/// </summary>
		Bank GetSingle(int OFF_Id, int BAN_Id);
		/// <summary>
		/// Saves the changes for a Bank.
		/// </summary>
		void Save(Bank mod);
	}
}
