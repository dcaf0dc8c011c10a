/*
 * Declares the operations on SupplierBillExportCollectionSetting models identified by SCS_Id.
 * These cover creation, search, fetch, save, activation, checked deletion and ordering, plus
 * DataSet reads. It also manages which SES_Id exports belong to a setting.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports
{
    public interface ISupplierBillExportCollectionSetting
    {
        SupplierBillExportCollectionSetting GetNew(int OFF_Id);
        List<SupplierBillExportCollectionSetting> Search(int OFF_Id, bool ShowInactive);
        SupplierBillExportCollectionSetting GetSingle(int OFF_Id, int SCS_Id);
        void Save(SupplierBillExportCollectionSetting mod);
        bool SetActive(int OFF_Id, int SCS_Id, bool SCS_Active);
        bool CheckDelete(int OFF_Id, int SCS_Id);
        bool Delete(int OFF_Id, int SCS_Id);
        bool ChangeOrder(int OFF_Id, int SCS_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Here the flag is ShowInactive, so it is the reverse of the ActiveOnly flag used in
        /// ISupplierBillExport.
        /// </summary>
        DataSet GetAll(int OFF_Id, bool ShowInactive);
        DataSet GetAllSingle(int OFF_Id, int SCS_Id);
        DataSet GetExports(int OFF_Id, int SCS_Id);
        /// <summary>
        /// The Checked flag chooses whether the SEC_SES_Id export is linked to the SEC_SCS_Id
        /// setting. The method returns an int.
        /// </summary>
        int SaveExportDs(int OFF_Id, int SEC_SCS_Id, int SEC_SES_Id, bool Checked);
    }
}
