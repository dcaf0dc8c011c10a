using System;
using System.Data;
using static Cyritia.Main.Model.Orders.WrongLocationLog;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	/// <summary>
	/// Contract for searching wrong location log entries and setting their active status.
	/// </summary>
	public interface IWrongLocationLog {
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
		/// Searchs the specified OFF_Id.
		/// </summary>
		DataSet GetAll(int OFF_Id, MainSearchMode MainMode, SubSearchMode SubMode, int EMP_Id, int HUB_Id, string SearchString, DateTime DateFrom, DateTime DateTo, bool Showinactive);
		/// <summary>
		/// Sets the status of the specified wrong location log entry
		/// </summary>
		bool SetStatus(int OFF_Id, int WLL_Id, bool WLL_Active);
		/// <summary>
		/// Gets the employees.
		/// </summary>
		/// <param name="OFF_Id">The OFF_Id.</param>
		DataSet GetEmployees(int OFF_Id);
		/// <summary>
		/// Gets the hubs.
		/// </summary>
		/// <param name="OFF_Id">The OFF_Id.</param>
		DataSet GetHubs(int OFF_Id);
	}
}
