using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.Server.Interfaces.Registers
{
    /// <summary>
    /// Register of subcontractors scoped by office.
    /// </summary>
    public interface ISubcontractor
    {
        Subcontractor GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int SCO_Id, bool SCO_Active);
        bool CheckDelete(int OFF_Id, int SCO_Id);
        bool Delete(int OFF_Id, int SCO_Id);
        bool ChangeOrder(int OFF_Id, int SCO_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<Subcontractor> Search(int OFF_Id, bool activeOnly);
        Subcontractor GetSingle(int OFF_Id, int SCO_Id);
        void Save(Subcontractor? mod);
        /// <summary>
        /// SCO_Id is passed so that the subcontractor's own current code does not count as a clash.
        /// </summary>
        bool CheckSubcontractorCodeInUse(int OFF_Id, int SCO_Id, string SCO_Code);

        /// <summary>
        /// Same self-exclusion rule as the code check, applied to the ledger number.
        /// </summary>
        bool CheckSubcontractorLedgerNumberInUse(int OFF_Id, int SCO_Id,
            string SCO_LedgerNumber);
        List<Subcontractor> GetAllForExcelExport(int OFF_Id);
        /// <summary>
        /// Lookup data keyed for matching rows during imports.
        /// </summary>
        DataSet GetSubcontractorLookUpForImportService(int OFF_Id);
        /// <summary>
        /// Updates the subcontractor's password.
        /// </summary>
        /// <param name="OFF_Id">Office id for the subcontractor.</param>
        /// <param name="SCO_Id">Id for the subcontractor.</param>
        /// <param name="newPassword">The new password.</param>
        /// <returns>true if it was successful.</returns>
        bool UpdatePassword(int OFF_Id, int SCO_Id,
            string newPassword);
    }
}
