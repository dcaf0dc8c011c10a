/*
 * Declares the PodSetting settings contract keyed by OFF_Id and POS_Id. It covers transaction
 * control, GetNew, a list-returning SetDefault, activation, CheckDelete and Delete, manual and
 * alphabetical reordering, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IPODSetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		PodSetting GetNew(int OFF_Id);
		System.Collections.Generic.List<PodSetting> SetDefault(int OFF_Id, int POS_Id);
		bool SetActive(int OFF_Id, int POS_Id, bool POS_Active);
		bool CheckDelete(int OFF_Id, int POS_Id);
		bool Delete(int OFF_Id, int POS_Id);
		bool ChangeOrder(int OFF_Id, int POS_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<PodSetting> Search(int OFF_Id, bool activeOnly);
		PodSetting GetSingle(int OFF_Id, int POS_Id);
		void Save(PodSetting mod);
		/// <summary>
		/// SaveColumnOld returns an int and takes PDO_Id, PDO_PDC_Id and PDO_POS_Id with PDO_Order
		/// and PDO_Width.
		/// </summary>
		int SaveColumnOld(int OFF_Id, int PDO_Id, int PDO_PDC_Id, int PDO_POS_Id, int PDO_Order, int PDO_Width);
	}
}
