using System;
using System.Collections.Generic;
using System.Data;
using NodaTime;
using Cyritia.Main.Model;
using static Cyritia.Main.Model.Registers.Customer;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers {
	/// <summary>
	/// Methods for customer results
	/// </summary>
	public interface ICustomer {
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
		/// Gets a new Customer.
		/// </summary>
		Customer GetNew(int OFF_Id);
		/// <summary>
		/// Sets a new Default Customer.
		/// </summary>
		List<Customer> SetDefault(int OFF_Id, int CUS_Id);
		/// <summary>
		/// Sets a Customer to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int CUS_Id, bool CUS_Active);
		/// <summary>
		/// Checks if the Customer can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int CUS_Id);
		/// <summary>
		/// Deletes the Customer.
		/// </summary>
		bool Delete(int OFF_Id, int CUS_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int CUS_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Checks if the customer code is in use.
		/// </summary>
		bool CheckCustomerCodeInUse(int OFF_Id, int CUS_Id, string CUS_CustomerCode);

		/// <summary>
		/// Returns a CustomerNumberResults value rather than a bool, unlike CheckCustomerCodeInUse.
		/// </summary>
		CustomerNumberResults CheckCustomerNumber(int OFF_Id, int CUS_Id, string CUS_CustomerNumber);

		/// <summary>
		/// searchMode is passed as a string, while ISearch.SearchCustomers takes an enum.
		/// </summary>
		List<Customer> Search(int OFF_Id, string searchMode, string searchKey, bool activeOnly, int id, int REG_Id);
		/// <summary>
		/// Gets a Customer by customercode.
		/// </summary>
		Customer GetSingleForImportUpdate(int OFF_Id, string customerCode);
		/// <summary>
		/// Gets the Customer specifed by the Id.
		/// </summary>
		Customer GetSingle(int OFF_Id, int CUS_Id, bool includeTurnover);

		/// <summary>
		/// Lists the customers linked to supplier SUP_Id.
		/// </summary>
		List<Customer> GetSupplierCustomers(int OFF_Id, int SUP_Id);
		/// <summary>
		/// Saves the changes for a Customer.
		/// </summary>
		void Save(Customer mod);
		/// <summary>
		/// Update customer with external last updated
		/// </summary>
		bool LogExternalUpdate(int OFF_Id, int CUS_Id, DateTime CUS_ExternalUpdateLogTime);

		/// <summary>
		/// Returned as a string, so customer numbers are not treated as integers here.
		/// </summary>
		string GetNextFreeCustomerNumber(int OFF_Id, int CUS_Id);
		/// <summary>
		/// Maps a country name to its id, for use by import.
		/// </summary>
		int GetCountryByName(int OFF_Id, string COU_Name);
		/// <summary>
		/// Maps a country code to its id.
		/// </summary>
		int GetCountryByCode(int OFF_Id, string COU_Code);
		/// <summary>
		/// Returns the id of the payment condition for the given days, creating it when it does not
		/// exist.
		/// </summary>
		int GetOrCreatePaymentCondition(int OFF_Id, string IPC_Days);
		/// <summary>
		/// Returns the customer lookup data used by the import service.
		/// </summary>
		DataSet GetCustomerLookUpForImportService(int OFF_Id);

		#region OpeningHours
		/// <summary>
		/// Open, close and lunch times are nullable LocalTime values, so any of them may be left
		/// unset for a weekday.
		/// </summary>
		int SaveOpeningHour(int OFF_Id, int COH_Id, int COH_CUS_Id, Cyritia.Main.Model.Tables.WDY_WeekDay COH_WDY_Id, LocalTime? COH_Open, LocalTime? COH_Close, LocalTime? COH_LunchStart, LocalTime? COH_LunchEnd);
		/// <summary>
		/// Customer history is kept as text entries, each with the user who made it.
		/// </summary>
		DataSet GetHistory(int OFF_Id, int CUS_Id);
		/// <summary>
		/// Returns the id of the new history entry.
		/// </summary>
		int AddHistory(int OFF_Id, int CUH_CUS_Id, int CUH_USR_Id, string CUH_Change);
		#endregion
	}
}
