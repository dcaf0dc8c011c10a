/*
 * Reads invoice export log data through the injected caller. Search returns log entries for one
 * INH_Id under OFF_Id and forwards includeLocal. GetLatestExportOccation returns
 * InvoiceExportLogOccation rows for an IES_Id and a list of CUS_Ids.
 */
using Cyritia.Main.Api.Model.Parameters.Economy.Invoices.Exports;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy.Invoices.Exports
{
    public class InvoiceExportLog : IInvoiceExportLog
    {
        private readonly ICallerBase _callerBase;

        public InvoiceExportLog(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public List<global::Cyritia.Main.Model.InvoiceExportLog> Search(int OFF_Id, int INH_Id, bool includeLocal)
        {
            return _callerBase.RestCall<List<global::Cyritia.Main.Model.InvoiceExportLog>>("/EconomyInvoicesExportsInvoiceExportLog/Search/", new InvoiceExportLogSearchParameter
            {
                OFF_Id = OFF_Id
                , INH_Id = INH_Id
                , includeLocal = includeLocal
            });
        }

        public List<InvoiceExportLogOccation> GetLatestExportOccation(int OFF_Id, int IES_Id, List<int> CUS_Ids)
        {
            // The CUS_Ids list is assigned to the parameter by reference, not copied, and an empty
            // or null list is sent just as it is.
            return _callerBase.RestCall<List<InvoiceExportLogOccation>>("/EconomyInvoicesExportsInvoiceExportLog/GetLatestExportOccation/", new InvoiceExportLogGetLatestExportOccationParameter
            {
                OFF_Id = OFF_Id
                , IES_Id = IES_Id
                , CUS_Ids = CUS_Ids
            });
        }

    }
}
