using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers {
	/// <summary>
	/// Contract for the container register.
	/// </summary>
	public interface IContainer {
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
		/// Gets a new Container.
		/// </summary>
		Container GetNew(int OFF_Id);
		/// <summary>
		/// Sets a new Default Container.
		/// </summary>
		List<Container> SetDefault(int OFF_Id, int CON_Id);
		/// <summary>
		/// Sets a Container to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int CON_Id, bool CON_Active);
		/// <summary>
		/// Checks if the Container can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int CON_Id);
		/// <summary>
		/// Deletes the Container.
		/// </summary>
		bool Delete(int OFF_Id, int CON_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int CON_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Gets the container specifed by the arguments.
		/// </summary>
		List<Container> Search(int OFF_Id, bool activeOnly);
		/// <summary>
		/// Gets the container specifed by the Id.
		/// </summary>
		Container GetSingle(int OFF_Id, int CON_Id);
		/// <summary>
		/// Saves the changes for a container
		/// </summary>
		void Save(Container mod);
	}
}
