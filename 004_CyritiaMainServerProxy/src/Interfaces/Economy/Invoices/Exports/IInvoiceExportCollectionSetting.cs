/*
 * Declares the operations on invoice export collection settings, scoped by OFF_Id and addressed by
 * ICS_Id, next to a transaction trio in which Begin and Commit report a bool and Rollback returns
 * nothing. Single settings travel as InvoiceExportCollectionSetting models, and the linked exports
 * travel as a DataSet.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.Exports
{
    public interface IInvoiceExportCollectionSetting
    {

        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        #region methods

        InvoiceExportCollectionSetting GetNew(int OFF_Id);
        List<InvoiceExportCollectionSetting> Search(int OFF_Id, bool activeOnly);
        bool SetActive(int OFF_Id, int ICS_Id, bool isActive);
        bool SetDefault(int OFF_Id, int ICS_Id);
        InvoiceExportCollectionSetting GetSingle(int OFF_Id, int ICS_Id);
        void Save(InvoiceExportCollectionSetting mod);
        /// <summary>
        /// Unlike Save, which returns nothing, SaveExport returns an int and names one export by
        /// IES_Id alongside the ICS_Id, with Checked as a plain bool.
        /// </summary>
        int SaveExport(int OFF_Id, int ICS_Id, int IES_Id, bool Checked);
        DataSet GetExports(int OFF_Id, int ICS_Id);
        bool CheckDelete(int OFF_Id, int ICS_Id);
        bool Delete(int OFF_Id, int ICS_Id);
        bool ChangeOrder(int OFF_Id, int ICS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        #endregion
    }
}
