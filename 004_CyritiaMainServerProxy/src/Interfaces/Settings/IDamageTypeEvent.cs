/*
 * Declares a DamageTypeEvent contract with separate Save and Update methods and no read methods.
 * Activation, CheckDelete and reordering take DAT_Id, while Delete takes DTE_Id.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IDamageTypeEvent
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		bool SetActive(int OFF_Id, int DAT_Id, bool DAT_Active);
		bool CheckDelete(int OFF_Id, int DAT_Id);
		bool ChangeOrder(int OFF_Id, int DAT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		void Save(DamageTypeEvent mod);
		bool Delete(int OFF_Id, int DTE_Id);
		void Update(DamageTypeEvent mod);
	}
}
