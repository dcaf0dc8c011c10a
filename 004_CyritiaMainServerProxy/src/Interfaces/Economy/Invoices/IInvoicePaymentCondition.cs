/*
 * Declares office-scoped management of InvoicePaymentCondition records with transaction control.
 * This covers GetNew, SetDefault, SetActive, CheckDelete, Delete, two ordering calls, Search,
 * GetSingle and Save, with single records identified by IPC_Id.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;

    public interface IInvoicePaymentCondition
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        InvoicePaymentCondition GetNew(int OFF_Id);

        /// <summary>
        /// SetDefault returns a List of InvoicePaymentCondition instead of a bool, giving the
        /// caller records back from a call that selects one IPC_Id.
        /// </summary>
        List<InvoicePaymentCondition> SetDefault(int OFF_Id, int IPC_Id);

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
