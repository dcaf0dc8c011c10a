/*
 * Declares GeoZone operations: transaction control, create, set default, activate, reorder, delete
 * checks and deletes, search, fetch and save, plus a zip-code listing. SetDefault returns a list
 * of zones where SetActive and Delete return only a flag.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IGeoZone {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		GeoZone GetNew(int OFF_Id);
		List<GeoZone> SetDefault(int OFF_Id, int GZO_Id);
		bool SetActive(int OFF_Id, int GZO_Id, bool GZO_Active);
		bool ChangeOrder(int OFF_Id, int GZO_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int GZO_Id);
		bool Delete(int OFF_Id, int GZO_Id);

		/// <summary>
		/// Besides OFF_Id, Search takes a GZC_Id, the same id kind that IGeoZoneCollection keys its
		/// records on.
		/// </summary>
		List<GeoZone> Search(int OFF_Id, int GZC_Id, bool activeOnly);
		GeoZone GetSingle(int OFF_Id, int GZO_Id);
		/// <summary>
		/// KeyWord and SearchMode are plain strings, so this signature places no limit on their
		/// values; results come back as GeoZoneZipCode models.
		/// </summary>
		List<GeoZoneZipCode> GetAllZipCodes(int OFF_Id, int GZO_Id, int GZO_GZC_Id, int COU_Id, string KeyWord, string SearchMode);
		void Save(GeoZone mod);
	}
}
