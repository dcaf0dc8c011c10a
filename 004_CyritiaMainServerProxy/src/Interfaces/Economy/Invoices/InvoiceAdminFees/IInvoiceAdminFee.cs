/*
 * Declares admin fee maintenance by IAF_Id, with fees listed per IAG_Id and returned as a DataSet,
 * plus order, activity, default and name setters that report a bool; no member saves or creates a
 * fee.
 */
using System.Data;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.InvoiceAdminFees
{
    public interface IInvoiceAdminFee
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        bool ChangeOrderAlpha(int OFF_Id, int ItemId);

        bool ChangeOrder(int OFF_Id, int IAF_Id, bool up);
        bool CheckDelete(int OFF_Id, int IAF_Id);
        bool Delete(int OFF_Id, int IAF_Id);
        DataSet GetAll(int OFF_Id, int IAG_Id);
        DataSet GetAllSingle(int OFF_Id, int IAF_Id);
        bool SetActive(int OFF_Id, int IAF_Id, bool IAF_Active);

        bool SetDefault(int OFF_Id, int IAF_Id);

        bool SetName(int OFF_Id, int IAF_Id, string IAF_Name);
    }
}
