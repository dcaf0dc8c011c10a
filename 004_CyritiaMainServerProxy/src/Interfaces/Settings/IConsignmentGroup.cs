/*
 * Declares the ConsignmentGroup settings contract keyed by OFF_Id and CGR_Id. It covers
 * transaction control, GetNew, activation, CheckDelete and Delete, manual and alphabetical
 * reordering, Search, GetSingle and Save. It declares no SetDefault.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IConsignmentGroup
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		ConsignmentGroup GetNew(int OFF_Id);
		bool SetActive(int OFF_Id, int CGR_Id, bool CGR_Active);
		bool CheckDelete(int OFF_Id, int CGR_Id);
		bool Delete(int OFF_Id, int CGR_Id);
		bool ChangeOrder(int OFF_Id, int CGR_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<ConsignmentGroup> Search(int OFF_Id, bool activeOnly);
		ConsignmentGroup GetSingle(int OFF_Id, int CGR_Id);
		void Save(ConsignmentGroup mod);
	}
}
