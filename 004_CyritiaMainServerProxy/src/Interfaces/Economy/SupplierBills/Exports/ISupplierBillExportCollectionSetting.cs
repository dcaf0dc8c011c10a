/*
 * Declares collection settings keyed by SCS_Id in the same model-plus-DataSet style as
 * ISupplierBillExport, and links them to exports through GetExports and SaveExportDs. Search and
 * GetAll take ShowInactive where ISupplierBillExport takes ActiveOnly.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills.Exports
{
    using System.Collections.Generic;
    using System.Data;

    using Cyritia.Main.Model;

    public interface ISupplierBillExportCollectionSetting
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        SupplierBillExportCollectionSetting GetNew(int OFF_Id);

        List<SupplierBillExportCollectionSetting> Search(int OFF_Id, bool ShowInactive);

        SupplierBillExportCollectionSetting GetSingle(int OFF_Id, int SCS_Id);

        void Save(SupplierBillExportCollectionSetting mod);

        bool SetActive(int OFF_Id, int SCS_Id, bool SCS_Active);

        bool CheckDelete(int OFF_Id, int SCS_Id);

        bool Delete(int OFF_Id, int SCS_Id);

        bool ChangeOrder(int OFF_Id, int SCS_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        DataSet GetAll(int OFF_Id, bool ShowInactive);

        DataSet GetAllSingle(int OFF_Id, int SCS_Id);

        DataSet GetExports(int OFF_Id, int SCS_Id);

        /// <summary>
        /// Takes an SCS_Id and an SES_Id, the key ISupplierBillExport uses, with a Checked flag, so
        /// one call covers both states of a pairing; it returns an int.
        /// </summary>
        int SaveExportDs(int OFF_Id, int SEC_SCS_Id, int SEC_SES_Id, bool Checked);
    }
}
