/*
 * Declares the FileStorage settings contract with no GetNew. Reordering, CheckDelete, Delete and
 * SetActive take an itemId, while GetSingle takes FST_Id. Inside this namespace, Model.FileStorage
 * resolves to the Cyritia.Main.Model type.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IFileStorage
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		bool ChangeOrder(int OFF_Id, int itemId, bool up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);
		bool CheckDelete(int OFF_Id, int itemId);
		bool Delete(int OFF_Id, int itemId);
		bool SetActive(int OFF_Id, int itemId, bool active);
		System.Collections.Generic.List<Model.FileStorage> Search(int OFF_Id, bool activeOnly);
		Model.FileStorage GetSingle(int OFF_Id, int FST_Id);
		void Save(Model.FileStorage mod);
	}
}
