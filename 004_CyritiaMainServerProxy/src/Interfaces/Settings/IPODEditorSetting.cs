/*
 * Declares the PodEditorSetting settings contract keyed by OFF_Id and PSE_Id. It covers
 * transaction control, GetNew, a list-returning SetDefault, activation, CheckDelete and Delete,
 * reordering, Search, GetSingle and Save, plus a column save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IPODEditorSetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		PodEditorSetting GetNew(int OFF_Id);
		System.Collections.Generic.List<PodEditorSetting> SetDefault(int OFF_Id, int PSE_Id);
		bool SetActive(int OFF_Id, int PSE_Id, bool PSE_Active);
		bool CheckDelete(int OFF_Id, int PSE_Id);
		bool Delete(int OFF_Id, int PSE_Id);
		bool ChangeOrder(int OFF_Id, int PSE_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<PodEditorSetting> Search(int OFF_Id, bool activeOnly);
		PodEditorSetting GetSingle(int OFF_Id, int PSE_Id);
		void Save(PodEditorSetting mod);
		/// <summary>
		/// This SaveColumnOld returns an int and carries a visible flag, which the IPODSetting and
		/// IDangerousGoodsSetting variants do not take.
		/// </summary>
		int SaveColumnOld(int OFF_Id, int PCL_Id, int PCL_PCT_Id, int PCL_PSE_Id, int PCL_Order, int PCL_Width, bool visible);
	}
}
