/*
 * Declares transaction control and a single DataSet read for an SBI_Id, with an IncludeAccounting
 * flag.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Reports.Queries
{
	public interface ICreditNote
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DataSet GetCreditNoteData(int OFF_Id, int SBI_Id, bool IncludeAccounting);
	}
}
