/*
 * Forwards one invoice report query to the injected caller. OFF_Id, INH_Id and IRT_Id, together
 * with the IncludeAccounting and IncludeResource flags, are copied into a parameter object and
 * sent with a fixed route. The Header that comes back is returned unchanged.
 */
using Cyritia.Main.Api.Model.Parameters.Reports.Queries;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.ServerProxy.Reports.Queries;

public class Invoice(ICallerBase callerBase) : IInvoice
{
    private readonly ICallerBase _callerBase = callerBase;

    public Header GetInvoiceData(int OFF_Id, int INH_Id, int IRT_Id, bool IncludeAccounting, bool IncludeResource)
    {
        return _callerBase.RestCall<Header>(
        "/ReportsQueriesInvoice/GetInvoiceData/",
        new InvoiceGetInvoiceDataParameter()
        {
            OFF_Id = OFF_Id,
            INH_Id = INH_Id,
            IRT_Id = IRT_Id,
            IncludeAccounting = IncludeAccounting,
            IncludeResource = IncludeResource,
        });
    }
}
