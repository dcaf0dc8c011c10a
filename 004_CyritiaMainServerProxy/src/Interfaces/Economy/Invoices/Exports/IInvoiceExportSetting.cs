/*
 * Declares two DataSet reads of export settings: GetAll over one OFF_Id with a ShowInactive
 * switch, and GetAllSingle for one ICS_Id.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.Exports
{
    public interface IInvoiceExportSetting
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        #region methods

        DataSet GetAll(int OFF_Id, bool ShowInactive);
        DataSet GetAllSingle(int OFF_Id, int ICS_Id);

        #endregion
    }
}
