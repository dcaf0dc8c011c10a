/*
 * Declares transaction control and one DataSet read keyed by INH_Id and IRT_Id, with two include
 * flags.
 */
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Reports.Queries
{
	public interface IInvoice
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		DataSet GetInvoiceData(int OFF_Id, int INH_Id, int IRT_Id, bool IncludeAccounting, bool IncludeResource);
	}
}
