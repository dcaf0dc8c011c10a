/*
 * Declares the OrderCheckSetting settings contract keyed by OFF_Id and OCS_Id. It covers
 * transaction control, GetNew, a list-returning SetDefault, activation, CheckDelete and Delete,
 * reordering, Search, GetSingle and Save, plus an int-returning column save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IOrderCheckSetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		OrderCheckSetting GetNew(int OFF_Id);
		System.Collections.Generic.List<OrderCheckSetting> SetDefault(int OFF_Id, int OCS_Id);
		bool SetActive(int OFF_Id, int OCS_Id, bool OCS_Active);
		bool CheckDelete(int OFF_Id, int OCS_Id);
		bool Delete(int OFF_Id, int OCS_Id);
		bool ChangeOrder(int OFF_Id, int OCS_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		/// <summary>
		/// Unlike the two-argument Search of the other settings contracts, this Search also filters
		/// by OCY_Id.
		/// </summary>
		System.Collections.Generic.List<OrderCheckSetting> Search(int OFF_Id, int OCY_Id, bool activeOnly);
		OrderCheckSetting GetSingle(int OFF_Id, int OCS_Id);
		void Save(OrderCheckSetting mod);
		int SaveColumnOld(int OFF_Id, int OCO_Id, int OCO_OCC_Id, int OCO_OCS_Id, int OCO_Order, int OCO_Width);
	}
}
