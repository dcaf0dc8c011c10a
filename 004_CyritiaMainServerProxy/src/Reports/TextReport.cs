/*
 * Forwards one lookup to the injected caller under a fixed route. It carries office, customer, two
 * further ids and an MET_MessageType value, and returns the int the caller yields unchanged.
 */
using Cyritia.Main.Api.Model.Parameters.Reports;
using Cyritia.Main.Server.Interfaces.Reports;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.ServerProxy.Reports;

public class TextReport(ICallerBase callerBase) : ITextReport
{
    private readonly ICallerBase _callerBase = callerBase;

    public int GetReportForCustomer(int OFF_Id, int CUS_Id, int CRE_Id, int PST_Id, MET_MessageType MET_Id)
    {
        return _callerBase.RestCall<int>(
        "/ReportsTextReport/GetReportForCustomer/",
        new TextReportGetReportForCustomerParameter()
        {
            OFF_Id = OFF_Id,
            CUS_Id = CUS_Id,
            CRE_Id = CRE_Id,
            PST_Id = PST_Id,
            MET_Id = MET_Id,
        });
    }
}
