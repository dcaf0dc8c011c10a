/*
 * Declares the operations on invoice interest rates, keyed by IIR_Id: blank, search, load, save,
 * activate, default, delete and reorder. Each member except Save takes OFF_Id first.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceInterestRate
    {
        InvoiceInterestRate GetNew(int OFF_Id);
        /// <summary>
        /// Returns the updated list of rates rather than a success flag.
        /// </summary>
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
