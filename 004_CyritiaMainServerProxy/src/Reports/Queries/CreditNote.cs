/*
 * Forwards one credit-note report query to the injected caller. OFF_Id, SBI_Id and
 * IncludeAccounting are copied unchanged into a parameter object and sent with a fixed route. The
 * Header the caller yields is returned exactly as received.
 */
using Cyritia.Main.Api.Model.Parameters.Reports.Queries;
using Cyritia.Main.Server.Interfaces.Reports.Queries;
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.ServerProxy.Reports.Queries;

public class CreditNote(ICallerBase callerBase) : ICreditNote
{
    private readonly ICallerBase _callerBase = callerBase;

    public Header GetCreditNoteData(int OFF_Id, int SBI_Id, bool IncludeAccounting)
    {
        return _callerBase.RestCall<Header>(
        "/ReportsQueriesCreditNote/GetCreditNoteData/",
        new CreditNoteGetCreditNoteDataParameter()
        {
            OFF_Id = OFF_Id,
            SBI_Id = SBI_Id,
            IncludeAccounting = IncludeAccounting,
        });
    }
}
