/*
 * Declares Subcontractor records scoped by OFF_Id and addressed by SCO_Id. It has a transaction
 * trio, GetNew, SetActive, CheckDelete, Delete, two ordering calls, Search, GetSingle and Save. It
 * also declares two in-use checks, a typed Excel export and a lookup for an import service; no
 * SetDefault is declared.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Registers
{
    public interface ISubcontractor
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        Subcontractor GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int SCO_Id, bool SCO_Active);

        bool CheckDelete(int OFF_Id, int SCO_Id);

        bool Delete(int OFF_Id, int SCO_Id);

        bool ChangeOrder(int OFF_Id, int SCO_Id, bool Up);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        List<Subcontractor> Search(int OFF_Id, bool activeOnly);

        Subcontractor GetSingle(int OFF_Id, int SCO_Id);

        void Save(Subcontractor mod);

        /// <summary>
        /// Both in-use checks take SCO_Id together with the value being tested and return bool.
        /// </summary>
        bool CheckSubcontractorCodeInUse(int OFF_Id, int SCO_Id, string SCO_Code);

        bool CheckSubcontractorLedgerNumberInUse(int OFF_Id, int SCO_Id, string SCO_LedgerNumber);

        List<Subcontractor> GetAllForExcelExport(int OFF_Id);

        /// <summary>
        /// This lookup returns an untyped DataSet, while the Excel export above returns a list of
        /// Subcontractor records.
        /// </summary>
        System.Data.DataSet GetSubcontractorLookUpForImportService(int OFF_Id);
    }
}
