/*
 * Declares template scheme maintenance by ITS_Id: DataSet reads, setters that report a bool, and
 * ordering by step, alphabetically, or by dragging one item onto another.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.InvoiceTemplates
{
    public interface IInvoiceTemplateScheme
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool ChangeOrderAlpha(int OFF_Id, int ItemId);

        bool ChangeOrder(int OFF_Id, int ITS_Id, bool up);

        /// <summary>
        /// Both ids are plain ints, so the compiler accepts the moved id and the target id in
        /// swapped positions.
        /// </summary>
        bool ChangeOrderDrag(int OFF_Id, int ITS_Id_Move, int ITS_Id_Target);

        bool CheckDelete(int OFF_Id, int ITS_Id);

        bool Delete(int OFF_Id, int ITS_Id);

        DataSet GetAll(int OFF_Id, int NoUse);

        DataSet GetAllSingle(int OFF_Id, int ITS_Id);

        bool SetActive(int OFF_Id, int ITS_Id, bool ITS_Active);

        bool SetDefault(int OFF_Id, int ITS_Id);

        bool SetName(int OFF_Id, int ITS_Id, string ITS_Name);

        /// <summary>
        /// Save takes the ITS_Id and returns an int, unlike IInvoiceTemplate.Save, which returns a
        /// bool.
        /// </summary>
        int Save(int OFF_Id, int ITS_Id, int ITS_REP_Id, string ITS_Name, string ITS_Descr);
        DataSet GetSingle(int OFF_Id, int ITS_Id);
        DataSet GetAllReports(int OFF_Id);
    }
}
