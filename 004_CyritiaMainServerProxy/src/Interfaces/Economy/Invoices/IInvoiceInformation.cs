/*
 * Offers three lookups for one invoice, each taking OFF_Id and INH_Id and returning an untyped
 * DataSet. They sit alongside the bool-returning Begin and Commit calls and a void Rollback.
 */
namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Data;

    /// <summary>
    /// Preview 
    /// </summary>
    public interface IInvoiceInformation
    {
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        DataSet GetCorrectionInvoices(int OFF_Id, int INH_Id);

        DataSet GetInvoiceReminders(int OFF_Id, int INH_Id);

        DataSet GetInvoiceInformation(int OFF_Id, int INH_Id);
    }
}
