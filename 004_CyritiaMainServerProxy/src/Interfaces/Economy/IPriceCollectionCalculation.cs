/*
 * Declares PriceCollectionCalculation maintenance keyed by PCC_Id. Unlike most sibling interfaces
 * it has no SetDefault, and both GetNew and Search also take a PLI_Id, the id kind IPriceList uses
 * for its records.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPriceCollectionCalculation {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PriceCollectionCalculation GetNew(int OFF_Id, int PLI_Id);
		bool SetActive(int OFF_Id, int PCC_Id, bool PCC_Active);
		bool ChangeOrder(int OFF_Id, int PCC_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int PCC_Id);
		bool Delete(int OFF_Id, int PCC_Id);

		List<PriceCollectionCalculation> Search(int OFF_Id, int PLI_Id, bool activeOnly);
		PriceCollectionCalculation GetSingle(int OFF_Id, int PCC_Id);
		void Save(PriceCollectionCalculation mod);
	}
}
