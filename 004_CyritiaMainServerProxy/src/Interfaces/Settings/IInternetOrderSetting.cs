/*
 * Declares the InternetOrderSetting settings contract keyed by OFF_Id and IOS_Id. It covers
 * transaction control, GetNew, a SetDefault that returns a List of InternetOrderSetting,
 * activation, CheckDelete and Delete, manual and alphabetical reordering, Search, GetSingle and
 * Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IInternetOrderSetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		InternetOrderSetting GetNew(int OFF_Id);
		System.Collections.Generic.List<InternetOrderSetting> SetDefault(int OFF_Id, int IOS_Id);
		bool SetActive(int OFF_Id, int IOS_Id, bool IOS_Active);
		bool CheckDelete(int OFF_Id, int IOS_Id);
		bool Delete(int OFF_Id, int IOS_Id);
		bool ChangeOrder(int OFF_Id, int IOS_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<InternetOrderSetting> Search(int OFF_Id, bool activeOnly);
		InternetOrderSetting GetSingle(int OFF_Id, int IOS_Id);
		void Save(InternetOrderSetting mod);
	}
}
