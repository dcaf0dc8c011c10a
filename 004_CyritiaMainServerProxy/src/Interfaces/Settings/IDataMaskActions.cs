/*
 * Declares transaction control, a read of all DataMaskAction models for an OFF_Id, list and single
 * saves, and ApplyActiveActions. Each save or apply reports its outcome as a bool.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IDataMaskActions
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		List<DataMaskAction> GetAll(int OFF_Id);
		bool SaveModels(List<DataMaskAction> models);
		bool SaveModel(DataMaskAction mod);
		bool ApplyActiveActions(int OFF_Id);
	}
}
