/*
 * Declares the operations on invoice template schemes, keyed by ITS_Id: blank, load, list, save,
 * activate, default, delete and reorder. Each member except Save takes OFF_Id first.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceTemplateScheme
    {
        InvoiceTemplateScheme GetNew(int OFF_Id);
        bool ChangeOrder(int OFF_Id, int ITS_Id, bool up);
        bool CheckDelete(int OFF_Id, int ITS_Id);
        bool Delete(int OFF_Id, int ITS_Id);
        List<InvoiceTemplateScheme> GetAll(int OFF_Id, bool activeOnly);
        bool SetActive(int OFF_Id, int ITS_Id, bool ITS_Active);
        bool SetDefault(int OFF_Id, int ITS_Id);
        void Save(InvoiceTemplateScheme mod);
        InvoiceTemplateScheme GetSingle(int OFF_Id, int ITS_Id);
        /// <summary>
        /// The alphabetical direction flag is named descending here; other interfaces in this set
        /// call it falling.
        /// </summary>
        bool ChangeOrderAlpha(int OFF_Id, bool descending);
    }
}
