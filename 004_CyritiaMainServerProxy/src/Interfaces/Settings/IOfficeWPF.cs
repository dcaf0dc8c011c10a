/*
 * Declares an Office contract in which GetNew, Search and GetSingle take only OFF_Id. Reordering,
 * CheckDelete, Delete and SetActive take an extra itemId.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IOfficeWPF
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		Office GetNew(int OFF_Id);
		List<Office> Search(int OFF_Id);
		Office GetSingle(int OFF_Id);
		void Save(Office mod);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool ChangeOrder(int OFF_Id, int itemId, bool up);
		bool CheckDelete(int OFF_Id, int itemId);
		bool Delete(int OFF_Id, int itemId);
		bool SetActive(int OFF_Id, int itemId, bool active);
	}
}
