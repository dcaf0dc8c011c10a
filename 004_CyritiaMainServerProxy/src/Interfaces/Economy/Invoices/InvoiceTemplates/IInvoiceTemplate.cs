/*
 * Declares invoice template maintenance. Templates are listed per ITS_Id, looked up by an ITS_Id
 * and IPT_Id pair, copied for one IPT_Id from one ITS_Id to another, and otherwise addressed by
 * ITE_Id.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.InvoiceTemplates
{
    public interface IInvoiceTemplate
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool SetName(int OFF_Id, int ITE_Id, string ITE_Name);

        bool CopySingle(int OFF_Id, int IPT_Id, int ITS_Id_From, int ITS_Id_To);

        DataSet GetAll(int OFF_Id, int ITS_Id);

        DataSet GetAllSingle(int OFF_Id, int IPT_Id);

        bool SetActive(int OFF_Id, int ITE_Id, bool ITE_Active);

        bool SetDefault(int OFF_Id, int ITE_Id);

        DataSet GetSingleBySchemeAndPeriodType(int OFF_Id, int ITS_Id, int IPT_Id);

        bool ChangeOrderAlpha(int OFF_Id, int ItemId);

        bool ChangeOrder(int OFF_Id, int ITE_Id, bool up);

        bool CheckDelete(int OFF_Id, int ITE_Id);

        bool Delete(int OFF_Id, int ITE_Id);

        DataSet GetReminderTemplatesBySchemeAndPeriodType(int OFF_Id, int ITS_Id, int IPT_Id);

        DataSet GetAllReports(int OFF_Id);

        /// <summary>
        /// Save takes no ITE_Id. It takes the ITE_ITS_Id and ITE_IPT_Id pair that
        /// GetSingleBySchemeAndPeriodType also reads by, plus report ids and a flag, and it returns
        /// a bool rather than an id.
        /// </summary>
        bool Save(
            int OFF_Id,
            int ITE_ITS_Id,
            int ITE_IPT_Id,
            int ITE_IRT_Id,
            int ITE_REP_Id,
            int ITE_REP_Id_Specification,
            int ITE_IAM_Id,
            bool ITE_PrintFreightBills
            );
    }
}
