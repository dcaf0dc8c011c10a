/*
 * Declares PriceList maintenance keyed by OFF_Id and PLI_Id: transaction control, create,
 * activate, delete checks and deletes, reorder, search, fetch and save, with no SetDefault call.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPriceList {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PriceList GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int PLI_Id, bool PLI_Active);
		bool CheckDelete(int OFF_Id, int PLI_Id);
		bool Delete(int OFF_Id, int PLI_Id);
		bool ChangeOrder(int OFF_Id, int PLI_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);

		List<PriceList> Search(int OFF_Id, bool activeOnly);
		PriceList GetSingle(int OFF_Id, int PLI_Id);
		void Save(PriceList mod);
	}
}
