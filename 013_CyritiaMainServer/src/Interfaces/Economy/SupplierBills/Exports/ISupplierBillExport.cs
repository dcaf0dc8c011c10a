/*
 * Declares the operations on SupplierBillExport models identified by SES_Id. These cover
 * model-based fetch, search and save, checked deletion, activation and ordering. It also has
 * DataSet reads and access to the SupplierBillExportCode rows belonging to an export.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports
{
    public interface ISupplierBillExport
    {
        SupplierBillExport GetSingle(int OFF_Id, int SES_Id);
        SupplierBillExport GetNew(int OFF_Id);
        List<SupplierBillExport> Search(int OFF_Id, bool ActiveOnly);
        void Save(SupplierBillExport mod);
        bool CheckDelete(int OFF_Id, int SES_Id);
        bool Delete(int OFF_Id, int SES_Id);
        bool SetActive(int OFF_Id, int SES_Id, bool SES_Active);
        DataSet GetAll(int OFF_Id, bool ActiveOnly);
        DataSet GetAllSingle(int OFF_Id, int SES_Id);
        bool ChangeOrder(int OFF_Id, int SES_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        /// <summary>
        /// Codes are read as a list for one SES_Id and saved one model at a time, and SaveCodes
        /// returns an int.
        /// </summary>
        List<SupplierBillExportCode> GetAllCodes(int OFF_Id, int SES_Id);
        int SaveCodes(SupplierBillExportCode mod);
    }
}
