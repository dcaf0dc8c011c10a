/*
 * Declares one lookup: it returns an int for a customer's report, given CUS_Id, CRE_Id, PST_Id and
 * a MET_MessageType.
 */
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Server.Interfaces.Reports
{
    public interface ITextReport
    {
        int GetReportForCustomer(int OFF_Id, int CUS_Id, int CRE_Id, int PST_Id,
            MET_MessageType MET_Id);
    }
}
