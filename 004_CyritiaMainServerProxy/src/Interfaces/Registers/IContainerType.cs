using System;
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers {
	/// <summary>
	/// Contract for the container type register.
	/// </summary>
	public interface IContainerType {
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
		/// Gets a new ContainerType.
		/// </summary>
		ContainerType GetNew(int OFF_Id);
		/// <summary>
		/// Sets a new Default ContainerType.
		/// </summary>
		List<ContainerType> SetDefault(int OFF_Id, int COT_Id);
		/// <summary>
		/// Sets a ContainerType to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int COT_Id, bool COT_Active);
		/// <summary>
		/// Checks if the ContainerType can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int COT_Id);
		/// <summary>
		/// Deletes the ContainerType.
		/// </summary>
		bool Delete(int OFF_Id, int COT_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int COT_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);

		/// <summary>
		/// Gets the Container Type specifed by the arguments.
		/// </summary>
		List<ContainerType> Search(int OFF_Id, bool activeOnly);
		/// <summary>
		/// Gets the Container Type specifed by the Id.
		/// </summary>
		ContainerType GetSingle(int OFF_Id, int COT_Id);
		/// <summary>
		/// Saves the changes for a container type.
		/// </summary>
		void Save(ContainerType mod);
	}
}
