/*
 * Declares the HomeDeliverySetting settings contract keyed by OFF_Id and HSE_Id. It covers
 * transaction control, GetNew, activation, CheckDelete and Delete, Search, GetSingle, Save and
 * reordering. ChangeOrder names its id itemId.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IHomeDeliverySetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		HomeDeliverySetting GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int HSE_Id, bool HSE_Active);
		bool CheckDelete(int OFF_Id, int HSE_Id);
		bool Delete(int OFF_Id, int HSE_Id);
		List<HomeDeliverySetting> Search(int OFF_Id, bool activeOnly);
		HomeDeliverySetting GetSingle(int OFF_Id, int HSE_Id);
		void Save(HomeDeliverySetting mod);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool ChangeOrder(int OFF_Id, int itemId, bool up);
	}
}
