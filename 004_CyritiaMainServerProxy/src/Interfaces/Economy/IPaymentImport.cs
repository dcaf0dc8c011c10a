/*
 * Declares PaymentImport maintenance: transaction control, create, fetch, list, activate, name
 * check, save, delete and reorder. Listing is named GetAll rather than Search, and there is no
 * SetDefault.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy {

	public interface IPaymentImport {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		PaymentImport GetNew(int OFF_Id);
		PaymentImport GetSingle(int OFF_Id, int PAI_Id);
		List<PaymentImport> GetAll(int OFF_Id, bool activeOnly);
		bool SetActive(int OFF_Id, int PAI_Id, bool PAI_Active);
		bool NameBusy(int OFF_Id, int PAI_Id, string PAI_Name);
		void Save(PaymentImport mod);
		/// <summary>
		/// The delete and ChangeOrder calls name their record parameter itemId where the other
		/// calls use PAI_Id.
		/// </summary>
		bool CheckDelete(int OFF_Id, int itemId);
		bool Delete(int OFF_Id, int itemId);
		bool ChangeOrder(int OFF_Id, int itemId, bool up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
	}
}
