namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;

    using Cyritia.Main.Model;

    /// <summary>
    /// Correction limit rows per office. Save and Delete take the whole row model rather than an
    /// id.
    /// </summary>
    public interface IInvoiceCorrectionLimit
    {
        // Transaction methods.
        bool BeginTransaction();

        /// <summary>
        /// Returns whether the commit succeeded.
        /// </summary>
        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// All rows of the office. The result may be lazily enumerated, so materialize it before
        /// the transaction ends.
        /// </summary>
        IEnumerable<CorrectionLimitRowModel> GetAllRows(int OFF_Id);

        /// <summary>
        /// Meant for new and editted rows.
        /// </summary>
        /// <param name="OFF_Id">Office id</param>
        /// <param name="row">Row to be saved.</param>
        /// <returns>Boolean whether the save was successful or not.</returns>
        bool Save(int OFF_Id, CorrectionLimitRowModel row);

        /// <summary>
        /// Deletes by the whole row model, which carries its own key.
        /// </summary>
        bool Delete(int OFF_Id, CorrectionLimitRowModel row);
    }
}
