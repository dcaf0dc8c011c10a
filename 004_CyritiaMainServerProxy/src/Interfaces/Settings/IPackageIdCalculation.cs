/*
 * Declares the PackageIdCalculation settings contract keyed by OFF_Id and PCA_Id. It covers
 * transaction control, GetNew, activation, CheckDelete and Delete, manual and alphabetical
 * reordering, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IPackageIdCalculation
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		PackageIdCalculation GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int PCA_Id, bool PCA_Active);
		bool CheckDelete(int OFF_Id, int PCA_Id);
		bool Delete(int OFF_Id, int PCA_Id);
		bool ChangeOrder(int OFF_Id, int PCA_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<PackageIdCalculation> Search(int OFF_Id, bool activeOnly);
		PackageIdCalculation GetSingle(int OFF_Id, int PCA_Id);
		void Save(PackageIdCalculation mod);
	}
}
