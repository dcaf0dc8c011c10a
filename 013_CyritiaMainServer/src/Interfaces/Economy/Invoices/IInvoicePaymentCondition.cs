/*
 * Declares the operations on invoice payment conditions, keyed by IPC_Id: blank, search, load,
 * save, activate, delete, reorder and default. Each member except Save takes OFF_Id first.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoicePaymentCondition
    {
        InvoicePaymentCondition GetNew(int OFF_Id);
        /// <summary>
        /// Returns a bool, unlike the extra group interfaces, whose SetDefault returns the whole
        /// list.
        /// </summary>
        bool SetDefault(int OFF_Id, int IPC_Id);
        bool SetActive(int OFF_Id, int IPC_Id, bool IPC_Active);
        bool CheckDelete(int OFF_Id, int IPC_Id);
        bool Delete(int OFF_Id, int IPC_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int IPC_Id, bool Up);
        List<InvoicePaymentCondition> Search(int OFF_Id, bool activeOnly);
        InvoicePaymentCondition GetSingle(int OFF_Id, int IPC_Id);
        void Save(InvoicePaymentCondition mod);
    }
}
