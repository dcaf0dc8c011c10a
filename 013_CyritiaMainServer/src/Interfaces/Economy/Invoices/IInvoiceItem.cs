/*
 * Declares the operations on invoice items, keyed by INI_Id: blank, load, search, save, reorder,
 * activate and delete. It has no default member, and each member except Save takes OFF_Id.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceItem
    {
        InvoiceItem GetNew(int OFF_Id);
        InvoiceItem GetSingle(int OFF_Id, int INI_Id);
        List<InvoiceItem> Search(int OFF_Id, bool activeOnly);
        void Save(InvoiceItem mod);
        bool ChangeOrder(int OFF_Id, int INI_Id, bool Up);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        bool SetActive(int OFF_Id, int INI_Id, bool INI_Active);
        bool CheckDelete(int OFF_Id, int INI_Id);
        bool Delete(int OFF_Id, int INI_Id);
    }
}
