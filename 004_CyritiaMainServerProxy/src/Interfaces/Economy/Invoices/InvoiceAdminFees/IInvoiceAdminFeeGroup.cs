/*
 * Declares admin fee group maintenance on typed InvoiceAdminFeeGroup models instead of a DataSet.
 * GetNew and GetSingle produce a model, Save takes a model and returns one, and most other members
 * act on an IAG_Id and report a bool.
 */
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.InvoiceAdminFees
{
    public interface IInvoiceAdminFeeGroup
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        #region methods

        Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup GetNew(int OFF_Id);

        List<Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup> Search(int OFF_Id, bool activeOnly);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup GetSingle(int OFF_Id, int IAG_Id);

        /// <summary>
        /// Returns a model instead of nothing, unlike the Save of the export collection settings.
        /// </summary>
        Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup Save(Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee.InvoiceAdminFeeGroup mod);

        bool ChangeOrder(int OFF_Id, int IAG_Id, bool up);

        bool CheckDelete(int OFF_Id, int IAG_Id);

        bool Delete(int OFF_Id, int IAG_Id);

        bool SetActive(int OFF_Id, int IAG_Id, bool IAG_Active);

        bool SetDefault(int OFF_Id, int IAG_Id);

        #endregion
    }
}
