/*
 * Declares the DeliveryOption settings contract keyed by OFF_Id and DEO_Id. It covers transaction
 * control, GetNew, a SetDefault that returns a List of DeliveryOption, activation, CheckDelete and
 * Delete, manual and alphabetical reordering, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IDeliveryOption
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DeliveryOption GetNew(int OFF_Id);
		System.Collections.Generic.List<DeliveryOption> SetDefault(int OFF_Id, int DEO_Id);
		bool SetActive(int OFF_Id, int DEO_Id, bool DEO_Active);
		bool CheckDelete(int OFF_Id, int DEO_Id);
		bool Delete(int OFF_Id, int DEO_Id);
		bool ChangeOrder(int OFF_Id, int DEO_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<DeliveryOption> Search(int OFF_Id, bool activeOnly);
		DeliveryOption GetSingle(int OFF_Id, int DEO_Id);
		void Save(DeliveryOption mod);
	}
}
