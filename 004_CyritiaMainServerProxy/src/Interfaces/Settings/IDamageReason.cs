/*
 * Declares the DamageReason settings contract keyed by OFF_Id and DAR_Id. It covers transaction
 * control, GetNew, activation, CheckDelete and Delete, manual and alphabetical reordering, Search,
 * GetSingle and Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IDamageReason
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DamageReason GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int DAR_Id, bool DAR_Active);
		bool CheckDelete(int OFF_Id, int DAR_Id);
		bool Delete(int OFF_Id, int DAR_Id);
		bool ChangeOrder(int OFF_Id, int DAR_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<DamageReason> Search(int OFF_Id, bool activeOnly);
		DamageReason GetSingle(int OFF_Id, int DAR_Id);
		void Save(DamageReason mod);
	}
}
