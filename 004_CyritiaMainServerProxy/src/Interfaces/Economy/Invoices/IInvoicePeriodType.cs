namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;
    using Cyritia.Main.Model;

    /// <summary>
    /// InvoicePeriodType Nature : Invoice / CreditNote methods.
    /// </summary>
    public interface IInvoicePeriodType
    {
        /// <summary>
        /// Sets a new isolationlevel to transaction and forces to get non-dirty data.
        /// Tracebility and work behind scenes.
        /// </summary>
        /// <returns>True if transaction started, false if not.</returns>
        bool BeginTransaction();

        /// <summary>
        /// Commits transaction.
        /// Tracebility and work behind scenes.
        /// </summary>
        /// <returns>True if transaction committed, false if not.</returns>
        bool CommitTransaction();

        /// <summary>
        /// Rollback tranction for technical reasons.
        /// </summary>
        void RollbackTransaction();

        /// <summary>
        /// Builds an unsaved period type. This interface has no Delete, SetActive or ordering
        /// members.
        /// </summary>
        InvoicePeriodType GetNew(int OFF_Id);

        InvoicePeriodType GetSingle(int OFF_Id, int IPT_Id);

        /// <summary>
        /// activeOnly set to false also returns inactive types.
        /// </summary>
        List<InvoicePeriodType> Search(int OFF_Id, bool activeOnly);

        void Save(InvoicePeriodType mod);
    }
}
