/*
 * Returns the invoices for one INH_Id as a DataSet, for use in price recalculation.
 */
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IRecalculateInvoicePrices
    {
        DataSet GetInvoices(int OFF_Id, int INH_Id);

    }
}
