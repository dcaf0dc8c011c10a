/*
 * Declares the PackageIdExtension settings contract keyed by OFF_Id and PIE_Id. It covers
 * transaction control, GetNew, activation, CheckDelete and Delete, manual and alphabetical
 * reordering, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IPackageIdExtension
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		PackageIdExtension GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int PIE_Id, bool PIE_Active);
		bool CheckDelete(int OFF_Id, int PIE_Id);
		bool Delete(int OFF_Id, int PIE_Id);
		bool ChangeOrder(int OFF_Id, int PIE_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<PackageIdExtension> Search(int OFF_Id, bool activeOnly);
		PackageIdExtension GetSingle(int OFF_Id, int PIE_Id);
		void Save(PackageIdExtension mod);
	}
}
