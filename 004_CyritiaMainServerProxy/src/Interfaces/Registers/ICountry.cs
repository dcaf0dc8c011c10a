using System.Collections.Generic;
using NodaTime;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers {
	/// <summary>
	/// Contract for the country register and for address countries, cities and zip codes.
	/// </summary>
	public interface ICountry {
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
		/// Gets a new Country.
		/// </summary>
		Country GetNew(int OFF_Id);
		/// <summary>
		/// Sets a new Default Country.
		/// </summary>
		List<Country> SetDefault(int OFF_Id, int COU_Id);
		/// <summary>
		/// Sets a Country to active/inactive.
		/// </summary>
		bool SetActive(int OFF_Id, int COU_Id, bool COU_Active);
		/// <summary>
		/// Checks if the Country can be deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int COU_Id);
		/// <summary>
		/// Deletes the Country.
		/// </summary>
		bool Delete(int OFF_Id, int COU_Id);
		/// <summary>
		/// Change an order up or down.
		/// </summary>
		bool ChangeOrder(int OFF_Id, int COU_Id, bool Up);
		/// <summary>
		/// Change an order alpha up or down.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Gets the Country specifed by the arguments.
		/// </summary>
		List<Country> Search(int OFF_Id, bool activeOnly);
		/// <summary>
		/// Gets the Country specifed by the Id.
		/// </summary>
		Country GetSingle(int OFF_Id, int COU_Id);
		/// <summary>
		/// Saves the changes for a Country.
		/// </summary>
		void Save(Country mod);

		/// <summary>
		/// Address countries are saved through a separate call from Country.Save; returns the
		/// ACO_Id.
		/// </summary>
		int SaveAddressCountry(int OFF_Id, int ACO_Id, string ACO_Name, bool ACO_Default, int ACO_Order);
		/// <summary>
		/// A city belongs to an address country through ACI_ACO_Id; coordinates may be left null.
		/// </summary>
		int SaveAddressCity(int OFF_Id, int ACI_Id, int ACI_ACO_Id, string ACI_Name, decimal? ACI_Latitude, decimal? ACI_Longitude);
		/// <summary>
		/// A zip code refers to both a country and a city; returns the AZI_Id.
		/// </summary>
		int SaveAddressZipCode(int OFF_Id, int AZI_Id, int AZI_ACO_Id, int AZI_ACI_Id, string AZI_ZipCode, decimal? AZI_Latitude, decimal? AZI_Longitude);
	}
}
