/*
 * Declares the operations on Model.EconomicUnit records: a Begin/Commit/Rollback transaction trio,
 * then create, set default, activate, delete checks and deletes, reordering, search, fetch and
 * save. Every record call except Save takes OFF_Id first, and Save takes the whole model.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.EconomicUnit {

	public interface IEconomicUnit1 {
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();

		/// <summary>
		/// Model.EconomicUnit is written qualified because, inside this namespace, the bare name
		/// EconomicUnit resolves to the enclosing EconomicUnit namespace rather than to the model
		/// type.
		/// </summary>
		Model.EconomicUnit GetNew(int OFF_Id);
		List<Model.EconomicUnit> SetDefault(int OFF_Id, int EUx_Id);
		bool SetActive(int OFF_Id, int EUx_Id, bool EUx_Active);
		bool CheckDelete(int OFF_Id, int EUx_Id);
		bool Delete(int OFF_Id, int EUx_Id);
		bool ChangeOrder(int OFF_Id, int EUx_Id, bool Up);
		bool ChangeOrderAlpha(int OFF_Id, bool falling);

		List<Model.EconomicUnit> Search(int OFF_Id, bool activeOnly);
		Model.EconomicUnit GetSingle(int OFF_Id, int EUx_Id);
		void Save(Model.EconomicUnit mod);
	}
}
