/*
 * Offers blank, load, search and save for invoice period types keyed by IPT_Id, with no delete or
 * reorder members.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoicePeriodType
    {
        InvoicePeriodType GetNew(int OFF_Id);
        InvoicePeriodType GetSingle(int OFF_Id, int IPT_Id);
        List<InvoicePeriodType> Search(int OFF_Id, bool activeOnly);
        void Save(InvoicePeriodType mod);
    }
}
