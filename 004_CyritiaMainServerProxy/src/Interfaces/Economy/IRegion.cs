/*
 * Declares Region maintenance keyed by OFF_Id and REG_Id: transaction control, create, set
 * default, activate, delete checks and deletes, reorder, search, fetch and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IRegion {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		Region GetNew(int OFF_Id);
		List<Region> SetDefault(int OFF_Id, int REG_Id);
		bool SetActive(int OFF_Id, int REG_Id, bool REG_Active);
		bool CheckDelete(int OFF_Id, int REG_Id);
		bool Delete(int OFF_Id, int REG_Id);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool ChangeOrder(int OFF_Id, int REG_Id, bool up);

		List<Region> Search(int OFF_Id, bool activeOnly);
		Region GetSingle(int OFF_Id, int REG_Id);
		void Save(Region mod);
	}
}
