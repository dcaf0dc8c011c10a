/*
 * Lists a subcontractor's bills and bill reports, loads one bill by SBI id, and checks whether
 * that bill belongs to a given SCO id.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Web.Subcontractor
{
    public interface ISubcontractorBills
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        DataSet GetSubcontractorBillsForSubcontractor(int OFF_Id, int SCO_Id);
        DataSet GetSubcontractorBillReports(int OFF_Id, int SCO_Id);
        DataSet GetSubcontractorBill(int OFF_Id, int SBI_Id);
        bool CheckOwnership(int OFF_Id, int SCO_Id, int SBI_Id);

    }
}
