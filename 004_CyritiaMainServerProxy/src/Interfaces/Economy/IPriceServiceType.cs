/*
 * Declares PriceServiceType maintenance keyed by PST_Id, plus saving and listing PriceServiceTime
 * models. The usual create, default, activate, reorder, delete, search, fetch and save calls sit
 * beside the time calls.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPriceServiceType {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PriceServiceType GetNew(int OFF_Id);
		List<PriceServiceType> SetDefault(int OFF_Id, int PST_Id);
		bool SetActive(int OFF_Id, int PST_Id, bool PST_Active);
		bool ChangeOrder(int OFF_Id, int PST_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int PST_Id);
		bool Delete(int OFF_Id, int PST_Id);

		List<PriceServiceType> Search(int OFF_Id, bool activeOnly);
		PriceServiceType GetSingle(int OFF_Id, int PST_Id);
		void Save(PriceServiceType mod);

		void SavePriceServiceTime(PriceServiceTime model);
		/// <summary>
		/// STG_Id and PST_Id are nullable, so either may be left out of the lookup; OFF_Id cannot.
		/// </summary>
		List<PriceServiceTime> GetPriceServiceTimes(int OFF_Id, int? STG_Id, int? PST_Id);
	}
}
