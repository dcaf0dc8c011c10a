/*
 * Declares the OrderCombinationType settings contract keyed by OFF_Id and OCT_Id. It covers
 * transaction control, GetNew, a SetDefault that returns a List of OrderCombinationType,
 * activation, CheckDelete and Delete, manual and alphabetical reordering, Search, GetSingle and
 * Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IOrderCombinationType
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		OrderCombinationType GetNew(int OFF_Id);
		System.Collections.Generic.List<OrderCombinationType> SetDefault(int OFF_Id, int OCT_Id);
		bool SetActive(int OFF_Id, int OCT_Id, bool OCT_Active);
		bool CheckDelete(int OFF_Id, int OCT_Id);
		bool Delete(int OFF_Id, int OCT_Id);
		bool ChangeOrder(int OFF_Id, int OCT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<OrderCombinationType> Search(int OFF_Id, bool activeOnly);
		OrderCombinationType GetSingle(int OFF_Id, int OCT_Id);
		void Save(OrderCombinationType mod);
	}
}
