/*
 * Declares PriceExpenseType maintenance keyed by OFF_Id and PET_Id: transaction control, create,
 * set default, activate, reorder, delete checks and deletes, search, fetch and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPriceExpenseType {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PriceExpenseType GetNew(int OFF_Id);
		/// <summary>
		/// SetDefault returns a list of PriceExpenseType records rather than a bool.
		/// </summary>
		List<PriceExpenseType> SetDefault(int OFF_Id, int PET_Id);
		bool SetActive(int OFF_Id, int PET_Id, bool PET_Active);
		bool ChangeOrder(int OFF_Id, int PET_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int PET_Id);
		bool Delete(int OFF_Id, int PET_Id);

		List<PriceExpenseType> Search(int OFF_Id, bool activeOnly);
		PriceExpenseType GetSingle(int OFF_Id, int PET_Id);
		void Save(PriceExpenseType mod);
	}
}
