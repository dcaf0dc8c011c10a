using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using static Cyritia.Main.Model.Orders.Search;

namespace Cyritia.Main.ServerProxy.Interfaces.Orders {
	/// <summary>
	/// Some general search methods are in here.
	/// </summary>
	public interface ISearch {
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
		/// Get the specifed customers
		/// </summary>
		/// <returns>a dataset with search result</returns>
		DataSet SearchCustomers(int OFF_Id, CustomerSearchModes SearchMode, string KeyWord, bool DisplayTrashed, bool PayingCustomersOnly, int REG_Id);
		/// <summary>
		/// Get the specifed employees (rs_Employee)
		/// </summary>
		/// <returns>a dataset with search result</returns>
		DataSet SearchEmployees(int OFF_Id, EmployeeSearchModes SearchMode, string KeyWord, bool DisplayTrashed, int REG_Id);
		/// <summary>
		/// Gets the specified Subcontractors.
		/// </summary>
		/// <returns>a dataset with search result</returns>
		DataSet SearchSubcontractors(int OFF_Id, ServiceCompanySearchModes SearchMode, string KeyWord, bool DisplayTrashed);
		/// <summary>
		/// Searches the order data structure.
		/// </summary>
		/// <returns>a list of deliveries</returns>
		List<Model.Order.Delivery> SearchOrderDataStructure(int OFF_Id, DeliverySearchModes SearchMode, string KeyWord, DateTime? DateFrom, DateTime? DateTo, bool DisplayTrashed, int REG_Id);
		/// <summary>
		/// Searches the specified Deliveries.
		/// </summary>
		/// <returns>a dataset with search result</returns>
		DataSet SearchDeliveries(int OFF_Id, DeliverySearchModes SearchMode, string KeyWord, DateTime DateFrom, DateTime DateTo, bool DisplayTrashed, int REG_Id);
		/// <summary>
		/// Searchs the customer statistical group.
		/// </summary>
		/// <returns>a dataset with search result</returns>
		DataSet SearchCustomerStatisticalGroup(int OFF_Id, string KeyWord, bool DisplayTrashed);
	}
}
