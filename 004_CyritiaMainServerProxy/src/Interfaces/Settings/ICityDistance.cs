/*
 * Declares transaction control, DataSet reads over CIT_Id records, and saves and deletes both for
 * those records and for CDI_Id distance entries between two CIT_Ids.
 */
using System.Data;
using DistanceDTO = Cyritia.Main.Model.Settings.CityDistance;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface ICityDistance
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DataSet GetAll(int OFF_Id, string searchText, DistanceDTO.SearchMode mode);
		DataSet GetAllSingle(int OFF_Id, int CIT_Id);
		DataSet GetSingle(int OFF_Id, int CIT_Id);
		/// <summary>
		/// SaveCity returns an int, while SaveDistance and both deletes return bool.
		/// </summary>
		int SaveCity(int OFF_Id, int CIT_Id, string CIT_Name, string CIT_ZipCode);
		bool DeleteDistance(int OFF_Id, int CDI_Id);
		/// <summary>
		/// CDI_UserDistance is nullable, so a distance entry can be saved without a value.
		/// </summary>
		bool SaveDistance(int OFF_Id, int CDI_Id, int CDI_CIT_Id_From, int CDI_CIT_Id_To, decimal? CDI_UserDistance);
		bool DeleteCity(int OFF_Id, int CIT_Id);
	}
}
