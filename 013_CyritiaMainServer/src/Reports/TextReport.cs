/*
 * Looks up the report that applies to a customer for a message type and the given CRE and PST ids,
 * using one stored procedure, and returns the REP_Id from the first row of the first table.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Reports;
using Util = Cyritia.Main.Utility.Util;

namespace Cyritia.Main.Server.Reports;

public class TextReport(IDatabaseAccess databaseAccess) : ITextReport
{
    private readonly IDatabaseAccess _databaseAccess = databaseAccess;

    public IDatabaseAccess DatabaseAccess
    {
        get { return _databaseAccess; }
    }

    [MethodAccess(AOB_AccessObject.series, ACL_AccessLevel.Edit)]
    [MethodAccess(AOB_AccessObject.series, ACL_AccessLevel.General)]
    public int GetReportForCustomer(int OFF_Id, int CUS_Id, int CRE_Id, int PST_Id, MET_MessageType MET_Id)
    {
        DataSet ds = _databaseAccess.ExecuteDataSet(
            "k2_rep_get_report_for_customer",
            [
                "OFF_Id", OFF_Id,
                "MET_Id", MET_Id,
                "CUS_Id", CUS_Id,
                "CRE_Id", CRE_Id,
                "PST_Id", PST_Id
            ]);

        // An empty result returns 0 instead of reading a row that is not there, so callers get 0
        // when no report matches.
        if (Util.DataSetEmpty(ds))
        {
            return 0;
        }

        return Util.CheckForNullInteger(ds.Tables[0].Rows[0]["REP_Id"]);
    }
}
