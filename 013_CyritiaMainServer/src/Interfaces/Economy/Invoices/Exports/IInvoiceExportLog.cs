/*
 * Reads export log entries, either per INH_Id with a flag for local entries, or as the latest
 * export occasion for each customer in CUS_Ids under one IES_Id.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports
{
    public interface IInvoiceExportLog
    {
        List<InvoiceExportLog> Search(int OFF_Id, int INH_Id, bool includeLocal);
        List<InvoiceExportLogOccation> GetLatestExportOccation(int OFF_Id, int IES_Id, List<int> CUS_Ids);
    }
}
