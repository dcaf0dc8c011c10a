/*
 * Declares Tariff maintenance keyed by OFF_Id and TAR_Id: transaction control, create, set
 * default, activate, reorder, delete checks and deletes, search, fetch and save.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface ITariff {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		Tariff GetNew(int OFF_Id);
		List<Tariff> SetDefault(int OFF_Id, int TAR_Id);
		bool SetActive(int OFF_Id, int TAR_Id, bool TAR_Active);
		bool ChangeOrder(int OFF_Id, int TAR_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int TAR_Id);
		bool Delete(int OFF_Id, int TAR_Id);

		/// <summary>
		/// Search also takes a TCO_Id, the id kind ITariffCollection keys its records on.
		/// </summary>
		List<Tariff> Search(int OFF_Id, int TCO_Id, bool activeOnly);
		Tariff GetSingle(int OFF_Id, int TAR_Id);
		void Save(Tariff mod);
	}
}
