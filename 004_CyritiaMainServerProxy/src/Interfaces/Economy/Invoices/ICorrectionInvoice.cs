namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;
    using System.Data;
    using Cyritia.Main.Model;
    using Cyritia.Main.Model.Economy.Invoices;
    using Cyritia.Main.Model.Order;
    using NodaTime;

    /// <summary>
    /// When Debit invoices are fixed with Credit invoices correction invoices are created different ways.
    /// This interface contains functionality to create correction invoices
    /// </summary>
    public interface ICorrectionInvoice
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
        /// Gets all correction comment types (IRM_Type 5 or 6) for a specific office.
        /// </summary>
        /// <param name="OFF_Id">Office code</param>
        /// <returns>DataSet including all credit types.</returns>
        DataSet GetAllCreditCommentTypes(int OFF_Id);

        /// <summary>
        /// Gets new custom range of records to show in UI EF ListBox component.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="INH_Id">Invoice Id</param>
        /// <returns>Custom range of deliveries that needs to be returned.</returns>
        DataSet GetAllDeliveries(int OFF_Id, int INH_Id);

        /// <summary>
        /// Get Correction invoices for an Invoice
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="INH_Id">Invoice Id</param>
        /// <returns>Corrections for a single invoice.</returns>
        DataSet GetCorrectionsForInvoice(int OFF_Id, int INH_Id);

        /// <summary>
        /// Get latest open or create one.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="REG_Id">Region Id</param>
        /// <param name="USR_Id">User Id</param>
        /// <param name="INP_InvoiceFromDate">Date where invoicing period starts</param>
        /// <param name="INP_InvoiceUntilDate">Date where invoicing period ends.</param>
        /// <returns>New or exsisting inv period id.</returns>
        DataSet GetOpenOrCreateInvoicePeriod(
            int OFF_Id,
            int REG_Id,
            int USR_Id,
            LocalDate? INP_InvoiceFromDate,
            LocalDate INP_InvoiceUntilDate);

        /// <summary>
        /// Office-wide list of invoices that already have corrections, with no invoice filter.
        /// </summary>
        DataSet GetInvoicesWithCorrections(int OFF_Id);

        /// <summary>
        /// SpecificOrders narrows which rows are returned. GetInvoiceOrders takes the same flag
        /// with the same meaning.
        /// </summary>
        List<InvoiceRowForCorrection> GetInvoiceRows(int OFF_Id, int INH_Id, bool SpecificOrders);

        /// <summary>
        /// Takes the same SpecificOrders flag as GetInvoiceRows, so rows and orders can be fetched
        /// with a matching selection.
        /// </summary>
        List<Delivery> GetInvoiceOrders(int OFF_Id, int INH_Id, bool SpecificOrders);

		/// <summary>
		/// Creates a correction invoice driven by one delivery (DEL_Id) and reports success as a
		/// bool.
		/// </summary>
		bool SaveDeliveryCorrectionInvoice(int OFF_Id, int DEL_Id);

        /// <summary>
        /// Same signature as IInvoice.GetRegionForInvoice. The result can be used as REG_Id for
        /// GetOpenOrCreateInvoicePeriod.
        /// </summary>
        int GetRegionForInvoice(int OFF_Id, int INH_Id);
    }
}
