/*
 * Declares the operations on collection settings (the ICS_Id records): the usual blank, search,
 * load, save, activate, default, delete and reorder members, plus two members that link export
 * definitions to a setting. Each member except Save takes OFF_Id first.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports
{
    public interface IInvoiceExportCollectionSetting
    {
        InvoiceExportCollectionSetting GetNew(int OFF_Id);
        List<InvoiceExportCollectionSetting> Search(int OFF_Id, bool activeOnly);
        bool SetActive(int OFF_Id, int ICS_Id, bool isActive);
        bool SetDefault(int OFF_Id, int ICS_Id);
        InvoiceExportCollectionSetting GetSingle(int OFF_Id, int ICS_Id);
        void Save(InvoiceExportCollectionSetting mod);
        /// <summary>
        /// Links or unlinks one IES_Id for one ICS_Id per call, as the Checked flag says;
        /// GetExports reads the resulting set back as a DataSet.
        /// </summary>
        int SaveExport(int OFF_Id, int ICS_Id, int IES_Id, bool Checked);
        DataSet GetExports(int OFF_Id, int ICS_Id);
        bool CheckDelete(int OFF_Id, int ICS_Id);
        bool Delete(int OFF_Id, int ICS_Id);
        bool ChangeOrder(int OFF_Id, int ICS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
    }
}
