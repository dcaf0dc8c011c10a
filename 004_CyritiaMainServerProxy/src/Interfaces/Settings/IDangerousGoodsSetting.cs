/*
 * Declares the DangerousGoodsSetting settings contract keyed by OFF_Id and DGS_Id. It covers
 * transaction control, GetNew, a list-returning SetDefault, activation, CheckDelete and Delete,
 * manual and alphabetical reordering, Search, GetSingle and Save, plus one column save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IDangerousGoodsSetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DangerousGoodsSetting GetNew(int OFF_Id);
		System.Collections.Generic.List<DangerousGoodsSetting> SetDefault(int OFF_Id, int DGS_Id);
		bool SetActive(int OFF_Id, int DGS_Id, bool DGS_Active);
		bool CheckDelete(int OFF_Id, int DGS_Id);
		bool Delete(int OFF_Id, int DGS_Id);
		bool ChangeOrder(int OFF_Id, int DGS_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<DangerousGoodsSetting> Search(int OFF_Id, bool activeOnly);
		DangerousGoodsSetting GetSingle(int OFF_Id, int DGS_Id);
		void Save(DangerousGoodsSetting mod);
		/// <summary>
		/// SaveColumnOld returns an int. It takes DOO_Id, DOO_DCC_Id and DOO_DGS_Id together with
		/// DOO_Order and DOO_Width.
		/// </summary>
		int SaveColumnOld(int OFF_Id, int DOO_Id, int DOO_DCC_Id, int DOO_DGS_Id, int DOO_Order, int DOO_Width);
	}
}
