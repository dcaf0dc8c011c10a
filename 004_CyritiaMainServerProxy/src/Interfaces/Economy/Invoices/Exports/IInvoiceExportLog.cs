/*
 * Declares a read of export log entries for one invoice, selected by OFF_Id and INH_Id and
 * returned as a typed list.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.Exports
{
    public interface IInvoiceExportLog
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        #region methods

        List<InvoiceExportLog> Search(int OFF_Id, int INH_Id);

        #endregion
    }
}
