namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System;
    using System.Data;

    /// <summary>
    /// Within invoice (mockup) archive methods there a need and emphasize to give info from different constellations (state/time)
    /// of the invoice material to be reviewed outside operative Invoice info.
    /// </summary>
    public interface IInvoiceArchive
    {
        /// <summary>
        /// Returns whether a transaction was started. This interface only reads.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// Every archived invoice of the office, with no filter.
        /// </summary>
        DataSet GetInvoicesAll(int OFF_Id);

        /// <summary>
        /// Serarch invoices from archive tables.
        /// </summary>
        /// <param name="OFF_Id">Session Office Id</param>
        /// <param name="IPT_Id">Invoive Nature Id / Invoice Period Type; 1 = Invoice, 2 = Credit note</param>
        /// <param name="DateFrom">from Date</param>
        /// <param name="DateTo">toDate</param>
        /// <returns></returns>
        DataSet GetInvoicesBySearch(int OFF_Id, int IPT_Id, DateTime DateFrom, DateTime DateTo);

        /// <summary>
        /// Archive rows for one invoice period.
        /// </summary>
        DataSet GetInvoicesByPeriod(int OFF_Id, int INP_Id);

        /// <summary>
        /// Looks up archived invoices by invoice number, not by INH_Id.
        /// </summary>
        DataSet GetInvoicesSpecific(int OFF_Id, int InvoiceNumber);
    }
}
