/*
 * Declares the CapacityType settings contract keyed by OFF_Id and CAT_Id. It covers transaction
 * control, GetNew, a list-returning SetDefault, activation, CheckDelete and Delete, manual and
 * alphabetical reordering, Search, GetSingle and Save.
 */
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface ICapacityType
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		CapacityType GetNew(int OFF_Id);
		System.Collections.Generic.List<CapacityType> SetDefault(int OFF_Id, int CAT_Id);
		bool SetActive(int OFF_Id, int CAT_Id, bool CAT_Active);
		bool CheckDelete(int OFF_Id, int CAT_Id);
		bool Delete(int OFF_Id, int CAT_Id);
		bool ChangeOrder(int OFF_Id, int CAT_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		System.Collections.Generic.List<CapacityType> Search(int OFF_Id, bool activeOnly);
		CapacityType GetSingle(int OFF_Id, int CAT_Id);
		void Save(CapacityType mod);
	}
}
