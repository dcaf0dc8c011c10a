/*
 * Declares ProductGroup maintenance keyed by OFF_Id and PRG_Id: transaction control, create, set
 * default, activate, delete checks and deletes, alphabetical or stepwise reordering, search, fetch
 * and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IProductGroup {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		ProductGroup GetNew(int OFF_Id);
		List<ProductGroup> SetDefault(int OFF_Id, int PRG_Id);
		bool SetActive(int OFF_Id, int PRG_Id, bool PRG_Active);
		bool CheckDelete(int OFF_Id, int PRG_Id);
		bool Delete(int OFF_Id, int PRG_Id);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool ChangeOrder(int OFF_Id, int PRG_Id, bool Up);

		List<ProductGroup> Search(int OFF_Id, bool activeOnly);
		ProductGroup GetSingle(int OFF_Id, int PRG_Id);
		void Save(ProductGroup mod);
	}
}
