/*
 * Declares office-scoped management of InvoiceInterestRate records: creation, default selection,
 * activation, deletion checks, ordering, search, lookup and saving. The usual transaction calls
 * come first.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;

    public interface IInvoiceInterestRate
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// GetNew takes only OFF_Id because no IIR_Id exists yet. It returns an InvoiceInterestRate
        /// model of the same type that Save accepts.
        /// </summary>
        InvoiceInterestRate GetNew(int OFF_Id);

        List<InvoiceInterestRate> SetDefault(int OFF_Id, int IIR_Id);

        bool SetActive(int OFF_Id, int IIR_Id, bool IIR_Active);

        bool CheckDelete(int OFF_Id, int IIR_Id);

        bool Delete(int OFF_Id, int IIR_Id);

        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool ChangeOrder(int OFF_Id, int IIR_Id, bool Up);

        List<InvoiceInterestRate> Search(int OFF_Id, bool activeOnly);

        InvoiceInterestRate GetSingle(int OFF_Id, int IIR_Id);

        void Save(InvoiceInterestRate mod);
    }
}
