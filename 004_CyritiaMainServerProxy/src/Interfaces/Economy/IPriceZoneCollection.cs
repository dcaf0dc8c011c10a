/*
 * Declares PriceZoneCollection maintenance keyed by PZC_Id, matching the maintenance calls of
 * IGeoZoneCollection but without its import and export helpers.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPriceZoneCollection {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PriceZoneCollection GetNew(int OFF_Id);
		List<PriceZoneCollection> SetDefault(int OFF_Id, int PZC_Id);
		bool SetActive(int OFF_Id, int PZC_Id, bool PZC_Active);
		bool ChangeOrder(int OFF_Id, int PZC_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int PZC_Id);
		bool Delete(int OFF_Id, int PZC_Id);

		List<PriceZoneCollection> Search(int OFF_Id, bool activeOnly);
		PriceZoneCollection GetSingle(int OFF_Id, int PZC_Id);
		void Save(PriceZoneCollection mod);
	}
}
