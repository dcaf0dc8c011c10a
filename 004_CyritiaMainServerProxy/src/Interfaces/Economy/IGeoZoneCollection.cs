/*
 * Declares GeoZoneCollection maintenance plus import and export helpers. The import calls fit
 * together by type: GetCountryByName and SaveGeoZoneForImport each return an int matching the
 * COU_Id and GZO_Id parameters of SaveImportedGeoZoneZipCode, while two DataSet readers feed
 * matching and export.
 */
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IGeoZoneCollection {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		GeoZoneCollection GetNew(int OFF_Id);
		List<GeoZoneCollection> SetDefault(int OFF_Id, int GZC_Id);
		bool SetActive(int OFF_Id, int GZC_Id, bool GZC_Active);
		bool ChangeOrder(int OFF_Id, int GZC_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int GZC_Id);
		bool Delete(int OFF_Id, int GZC_Id);

		List<GeoZoneCollection> Search(int OFF_Id, bool activeOnly);
		GeoZoneCollection GetSingle(int OFF_Id, int GZC_Id);
		/// <summary>
		/// Unlike Search, the import and export readers return untyped DataSet results instead of
		/// model lists.
		/// </summary>
		DataSet GetZonesForImportMatching(int OFF_Id, int GZC_Id);
		DataSet GetZoneExportData(int OFF_Id, int GZC_Id);
		int SaveGeoZoneForImport(int OFF_Id, int GZO_Id, int GZC_Id, string GZO_Name);
		/// <summary>
		/// zipCode and zipCity are free strings, and the result is only a bool flag, not an id.
		/// </summary>
		bool SaveImportedGeoZoneZipCode(int OFF_Id, int GZO_Id, int GZC_Id, int COU_Id, string zipCode, string zipCity);
		int GetCountryByName(int OFF_Id, string COU_Name);
		void Save(GeoZoneCollection mod);
	}
}
