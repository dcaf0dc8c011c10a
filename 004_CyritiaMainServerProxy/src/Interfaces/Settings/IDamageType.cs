/*
 * Declares the DamageType settings contract keyed by OFF_Id and DAT_Id. It covers transaction
 * control, GetNew, a SetDefault that returns a List of DamageType, activation, CheckDelete and
 * Delete, reordering, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IDamageType
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DamageType GetNew(int OFF_Id);
		System.Collections.Generic.List<DamageType> SetDefault(int OFF_Id, int DAT_Id);
		bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active);
		bool CheckDelete(int OFF_Id, int DAT_Id);
		bool Delete(int OFF_Id, int DAT_Id);
		bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<DamageType> Search(int OFF_Id, bool activeOnly);
		DamageType GetSingle(int OFF_Id, int DAT_Id);
		void Save(DamageType mod);
	}
}
