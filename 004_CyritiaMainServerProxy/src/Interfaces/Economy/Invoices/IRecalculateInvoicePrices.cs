/*
 * Exposes one query, GetInvoices, keyed by OFF_Id and INH_Id and returning a DataSet, plus Begin,
 * Commit and Rollback.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Data;

    public interface IRecalculateInvoicePrices
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        DataSet GetInvoices(int OFF_Id, int INH_Id);
    }
}
