using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers {
	/// <summary>
	/// Contract for project numbers, scoped by both customer and project.
	/// </summary>
	public interface ICustomerProjectNumber {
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
		/// Gets a new CustomerProjectNumber.
		/// </summary>
		CustomerProjectNumber GetNew(int OFF_Id, int CPN_CUS_Id, int CPN_CPR_Id);
		/// <summary>
		/// Sets a new Default CustomerProjectNumber.
		/// </summary>
		List<CustomerProjectNumber> SetDefault(int OFF_Id, int CPN_Id);
		/// <summary>
		/// Sets a CustomerProjectNumber to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int CPN_Id, bool CPN_Active);
		/// <summary>
		/// Checks if the CustomerProjectNumber can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int CPN_Id);
		/// <summary>
		/// Deletes the CustomerProjectNumber.
		/// </summary>
		bool Delete(int OFF_Id, int CPN_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int CPN_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Gets the CustomerProjectNumber specifed by the arguments.
		/// </summary>
		List<CustomerProjectNumber> Search(int OFF_Id, int CPN_CUS_Id, int CPN_CPR_Id);
		/// <summary>
		/// Gets the CustomerProjectNumber specifed by the Id.
		/// </summary>
		CustomerProjectNumber GetSingle(int OFF_Id, int CPN_Id, int CPN_CUS_Id, int CPN_CPR_Id);
		/// <summary>
		/// Saves the changes for a CustomerProjectNumber.
		/// </summary>
		void Save(CustomerProjectNumber mod);
	}
}
