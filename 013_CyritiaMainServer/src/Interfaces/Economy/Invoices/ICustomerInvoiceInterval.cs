/*
 * Declares the operations on customer invoice intervals, keyed by CII_Id. It offers blank, search,
 * load and save members, plus activation, default choice, delete checks and manual or alphabetical
 * reordering. Each member except Save takes OFF_Id first.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface ICustomerInvoiceInterval
    {
        bool ChangeOrder(int OFF_Id, int CII_Id, bool Up);
        CustomerInvoiceInterval GetNew(int OFF_Id);
        /// <summary>
        /// Returns the list of intervals after the change, not a success flag.
        /// </summary>
        List<CustomerInvoiceInterval> SetDefault(int OFF_Id, int CII_Id);
        bool SetActive(int OFF_Id, int CII_Id, bool CII_Active);
        bool CheckDelete(int OFF_Id, int CII_Id);
        bool Delete(int OFF_Id, int CII_Id);
        bool ChangeOrderAlpha(int OFF_Id, bool falling);
        List<CustomerInvoiceInterval> Search(int OFF_Id, bool activeOnly);
        CustomerInvoiceInterval GetSingle(int OFF_Id, int CII_Id);
        void Save(CustomerInvoiceInterval mod);
    }
}
