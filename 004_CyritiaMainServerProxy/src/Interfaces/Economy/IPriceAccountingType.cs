/*
 * Declares PriceAccountingType maintenance keyed by OFF_Id and PAE_Id: transaction control,
 * create, set default, activate, delete checks and deletes, reorder by step or alphabetically,
 * search, fetch and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPriceAccountingType {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PriceAccountingType GetNew(int OFF_Id);
		List<PriceAccountingType> SetDefault(int OFF_Id, int PAE_Id);
		bool SetActive(int OFF_Id, int PAE_Id, bool CCT_Active);
		bool CheckDelete(int OFF_Id, int PAE_Id);
		bool Delete(int OFF_Id, int PAE_Id);
		bool ChangeOrder(int OFF_Id, int PAE_Id, bool Up);
		/// <summary>
		/// ChangeOrderAlpha takes no record id, only OFF_Id and the falling direction flag.
		/// </summary>
		bool ChangeOrderAlpha(int OFF_Id, bool falling);

		List<PriceAccountingType> Search(int OFF_Id, bool activeOnly);
		PriceAccountingType GetSingle(int OFF_Id, int PAE_Id);
		void Save(PriceAccountingType mod);
	}
}
