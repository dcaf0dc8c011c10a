/*
 * Declares the DamageEvent settings contract keyed by OFF_Id and DAE_Id. It covers transaction
 * control, GetNew, activation, CheckDelete and Delete, manual and alphabetical reordering, Search,
 * GetSingle and Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IDamageEvent
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DamageEvent GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int DAE_Id, bool DAE_Active);
		bool CheckDelete(int OFF_Id, int DAE_Id);
		bool Delete(int OFF_Id, int DAE_Id);
		bool ChangeOrder(int OFF_Id, int DAE_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<DamageEvent> Search(int OFF_Id, bool activeOnly);
		DamageEvent GetSingle(int OFF_Id, int DAE_Id);
		void Save(DamageEvent mod);
	}
}
