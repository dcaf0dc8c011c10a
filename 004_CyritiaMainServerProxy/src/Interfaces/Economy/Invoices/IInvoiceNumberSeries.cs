/*
 * Declares transaction control and office-scoped InvoiceNumberSeries management. Like IInvoiceItem
 * it has no SetDefault; the rest covers creation, activation, deletion, ordering, search, lookup
 * and saving by INS_Id.
 */
using System.Collections.Generic;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    public interface IInvoiceNumberSeries
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        InvoiceNumberSeries GetNew(int OFF_Id);

        bool SetActive(int OFF_Id, int INS_Id, bool INS_Active);

        bool CheckDelete(int OFF_Id, int INS_Id);

        bool Delete(int OFF_Id, int INS_Id);

        /// <summary>
        /// ChangeOrderAlpha takes no INS_Id, only OFF_Id and the falling flag, whereas ChangeOrder
        /// names one record and an Up direction.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool falling);

        bool ChangeOrder(int OFF_Id, int INS_Id, bool Up);

        List<InvoiceNumberSeries> Search(int OFF_Id, bool activeOnly);

        InvoiceNumberSeries GetSingle(int OFF_Id, int INS_Id);

        void Save(InvoiceNumberSeries mod);
    }
}
