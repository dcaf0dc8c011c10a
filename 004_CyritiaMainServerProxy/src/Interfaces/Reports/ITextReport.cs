/*
 * Declares transaction control and one lookup. It returns an int for a customer, keyed by four ids
 * and a MET_MessageType.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.ServerProxy.Interfaces.Reports
{
	public interface ITextReport
	{
		bool BeginTransaction();
		bool CommitTransaction();
		void RollbackTransaction();
		int GetReportForCustomer(int OFF_Id, int CUS_Id, int CRE_Id, int PST_Id, MET_MessageType MET_Id);
	}
}
