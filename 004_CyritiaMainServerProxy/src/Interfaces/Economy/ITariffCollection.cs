/*
 * Declares TariffCollection maintenance keyed by OFF_Id and TCO_Id: transaction control, create,
 * activate, reorder, delete checks and deletes, search, fetch and save, with no SetDefault call.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface ITariffCollection {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		TariffCollection GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int TCO_Id, bool TCO_Active);
		bool ChangeOrder(int OFF_Id, int TCO_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int TCO_Id);
		bool Delete(int OFF_Id, int TCO_Id);

		List<TariffCollection> Search(int OFF_Id, bool activeOnly);
		TariffCollection GetSingle(int OFF_Id, int TCO_Id);
		void Save(TariffCollection mod);
	}
}
