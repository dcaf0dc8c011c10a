/*
 * Declares the operations on admin fee groups, keyed by IAG_Id: blank, search, load, save,
 * reorder, activate, default and delete. Each member except Save takes OFF_Id first.
 */
using Cyritia.Main.Model.Economy.Invoices.InvoiceAdminFee;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices.InvoiceAdminFees
{
    public interface IInvoiceAdminFeeGroup
    {
        InvoiceAdminFeeGroup GetNew(int OFF_Id);

        List<InvoiceAdminFeeGroup> Search(int OFF_Id, bool activeOnly);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        /// <summary>
        /// The nullable return means a missing IAG_Id gives null, so callers must check for it.
        /// </summary>
        InvoiceAdminFeeGroup? GetSingle(int OFF_Id, int IAG_Id);

        /// <summary>
        /// Returns the saved model, unlike the void Save members elsewhere, so a caller can read
        /// back values filled in during the save.
        /// </summary>
        InvoiceAdminFeeGroup Save(InvoiceAdminFeeGroup mod);

        bool ChangeOrder(int OFF_Id, int IAG_Id, bool up);

        bool CheckDelete(int OFF_Id, int IAG_Id);

        bool Delete(int OFF_Id, int IAG_Id);

        bool SetActive(int OFF_Id, int IAG_Id, bool IAG_Active);

        bool SetDefault(int OFF_Id, int IAG_Id);
    }
}
