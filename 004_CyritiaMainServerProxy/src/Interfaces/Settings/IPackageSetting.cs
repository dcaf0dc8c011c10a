/*
 * Declares the PackageSetting settings contract keyed by OFF_Id and PGS_Id. It covers transaction
 * control, GetNew, activation, CheckDelete and Delete, SetDefault, a column save, reordering,
 * Search, a single fetch and Save.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IPackageSetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		PackageSetting GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int PGS_Id, bool PGS_Active);
		bool CheckDelete(int OFF_Id, int PGS_Id);
		bool Delete(int OFF_Id, int PGS_Id);
		/// <summary>
		/// This SetDefault returns a bool rather than a list.
		/// </summary>
		bool SetDefault(int OFF_Id, int PGS_Id);
		/// <summary>
		/// SaveColumn returns an int and, like the POD editor variant, carries a visibility flag,
		/// PGO_Visible.
		/// </summary>
		int SaveColumn(int OFF_Id, int PGO_Id, int PGO_PGC_Id, int PGO_PGS_Id, int PGO_Order, int PGO_Width, bool PGO_Visible);
		bool ChangeOrder(int OFF_Id, int PGS_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<PackageSetting> Search(int OFF_Id, bool activeOnly);
		/// <summary>
		/// GetSingleNEW is the only single-record fetch declared here.
		/// </summary>
		PackageSetting GetSingleNEW(int OFF_Id, int PGS_Id);
		void Save(PackageSetting mod);
	}
}
