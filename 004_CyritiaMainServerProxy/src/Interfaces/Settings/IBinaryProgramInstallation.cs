/*
 * Declares transaction control plus a bulk read and a bulk save of BinaryProgramInstallation
 * models for one OFF_Id. The save reports its outcome as a bool.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Settings
{
	public interface IBinaryProgramInstallation
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		List<BinaryProgramInstallation> GetAllBinaryProgramInstallations(int OFF_Id);

		bool SaveBinaryProgramInstallations(int OFF_Id, List<BinaryProgramInstallation> models);
	}
}
