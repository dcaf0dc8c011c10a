using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers {
	/// <summary>
	/// Contract for customer projects, each scoped to a customer through CPR_CUS_Id.
	/// </summary>
	public interface ICustomerProject {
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
		/// Gets a new CustomerProject.
		/// </summary>
		CustomerProject GetNew(int OFF_Id, int CPR_CUS_Id);
		/// <summary>
		/// Sets a new Default CustomerProject.
		/// </summary>
		List<CustomerProject> SetDefault(int OFF_Id, int CPR_Id);
		/// <summary>
		/// Sets a CustomerProject to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int CPR_Id, bool CPR_Active);
		/// <summary>
		/// Checks if the CustomerProject can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int CPR_Id);
		/// <summary>
		/// Deletes the CustomerProject.
		/// </summary>
		bool Delete(int OFF_Id, int CPR_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int CPR_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Gets the CustomerProject specifed by the arguments.
		/// </summary>
		List<CustomerProject> Search(int OFF_Id, int CPR_CUS_Id, bool activeOnly);
		/// <summary>
		/// Gets the CustomerProject specifed by the Id.
		/// </summary>
		CustomerProject GetSingle(int OFF_Id, int CPR_Id, int CPR_CUS_Id);

		/// <summary>
		/// Unlike Search, this takes showInactive, so true includes inactive projects.
		/// </summary>
		List<CustomerProject> GetAll(int OFF_Id, int CPR_CUS_Id, bool showInactive);
		/// <summary>
		/// Saves the changes for a CustomerProject.
		/// </summary>
		void Save(CustomerProject mod);
	}
}
