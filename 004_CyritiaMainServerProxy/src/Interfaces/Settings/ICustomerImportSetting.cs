/*
 * Declares transaction control and a whole-list read and save of CustomerImportSetting models for
 * one OFF_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface ICustomerImportSetting
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		List<CustomerImportSetting> GetAll(int OFF_Id);
		bool Save(int OFF_Id, List<CustomerImportSetting> models);
	}

}
