/*
 * Declares PriceAddServiceType maintenance keyed by OFF_Id and PAT_Id: transaction control,
 * create, set default, activate, reorder, delete checks and deletes, search, fetch and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPriceAddServiceType {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PriceAddServiceType GetNew(int OFF_Id);
		List<PriceAddServiceType> SetDefault(int OFF_Id, int PAT_Id);
		bool SetActive(int OFF_Id, int PAT_Id, bool PAT_Active);
		bool ChangeOrder(int OFF_Id, int PAT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// CheckDelete and Delete take identical arguments, so the same pair can be checked first
		/// and then deleted.
		/// </summary>
		bool CheckDelete(int OFF_Id, int PAT_Id);
		bool Delete(int OFF_Id, int PAT_Id);

		List<PriceAddServiceType> Search(int OFF_Id, bool activeOnly);
		PriceAddServiceType GetSingle(int OFF_Id, int PAT_Id);
		void Save(PriceAddServiceType mod);
	}
}
