/*
 * Declares the MobileDeviceType settings contract keyed by OFF_Id and MOT_Id. It covers
 * transaction control, GetNew, activation, CheckDelete and Delete, reordering, Search, GetSingle
 * and Save. The SetActive flag is named MOT_Enabled.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IMobileDeviceType
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		MobileDeviceType GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int MOT_Id, bool MOT_Enabled);
		bool CheckDelete(int OFF_Id, int MOT_Id);
		bool Delete(int OFF_Id, int MOT_Id);
		bool ChangeOrder(int OFF_Id, int MOT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<MobileDeviceType> Search(int OFF_Id, bool activeOnly);
		MobileDeviceType GetSingle(int OFF_Id, int MOT_Id);
		void Save(MobileDeviceType mod);
	}
}
