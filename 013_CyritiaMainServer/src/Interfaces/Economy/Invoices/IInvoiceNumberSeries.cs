/*
 * Declares the operations on invoice number series, keyed by INS_Id: blank, search, load, save,
 * activate, delete and reordering. It has no SetDefault member. Each member except Save takes
 * OFF_Id first.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceNumberSeries
    {
        InvoiceNumberSeries GetNew(int OFF_Id);
        bool SetActive(int OFF_Id, int INS_Id, bool INS_Active);
        bool CheckDelete(int OFF_Id, int INS_Id);
        bool Delete(int OFF_Id, int INS_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool ChangeOrder(int OFF_Id, int INS_Id, bool Up);
        List<InvoiceNumberSeries> Search(int OFF_Id, bool activeOnly);
        InvoiceNumberSeries GetSingle(int OFF_Id, int INS_Id);
        void Save(InvoiceNumberSeries mod);
    }
}
