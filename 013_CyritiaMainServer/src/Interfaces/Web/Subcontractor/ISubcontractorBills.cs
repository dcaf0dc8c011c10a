/*
 * Declares bill lists, bill reports and single-bill lookup for a subcontractor, plus an ownership
 * check of an SBI_Id against an SCO_Id.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Web.Subcontractor
{
    public interface ISubcontractorBills : ISoaService
    {
        DataSet GetSubcontractorBillsForSubcontractor(int OFF_Id, int SCO_Id);
        DataSet GetSubcontractorBillReports(int OFF_Id, int SCO_Id);
        DataSet GetSubcontractorBill(int OFF_Id, int SBI_Id);
        bool CheckOwnership(int OFF_Id, int SCO_Id, int SBI_Id);
    }
}
