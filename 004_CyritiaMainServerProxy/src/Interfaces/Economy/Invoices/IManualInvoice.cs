namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Data;

    using Cyritia.Main.Model;
    using NodaTime;

    /// <summary>
    /// Create manual credit note or debit note without any other
    /// sub bindings. Actual corrections invoices are done witk
    /// Xmlbase and Finvoice.
    /// </summary>
    public interface IManualInvoice
    {
        /// <summary>
        /// Returns whether a transaction was started. Header save, row adds and completion should
        /// share one transaction.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// IsManualCorrection selects the correction variant of the manual period.
        /// </summary>
        DataSet GetOpenOrCreateInvoicePeriod(
            int OFF_Id,
            int REG_Id,
            int USR_Id,
            bool IsManualCorrection);

        // Data save methods
        DataSet SaveInvoiceHeader(
            int OFF_Id,
            int INH_Id,
            int USR_Id,
            int CUS_Id,
            int INP_Id,
            /*Never used*/ int CUR_Id,
            int CPR_Id,
            bool IsManualCorrection,
            string CUS_Reference,
            LocalDate INH_InvoiceDate,
            string INH_Text);

        /// <summary>
        /// Adds one row to the header created by SaveInvoiceHeader. Quantity, unit price and amount
        /// are all passed in.
        /// </summary>
        bool AddRow(
            int OFF_Id,
            int INH_Id,
            int INI_Id,
            string IRM_Descr,
            decimal IRM_UnitQuantity,
            decimal IRM_UnitPrice,
            decimal IRM_Amount);

        /// <summary>
        /// Finishes a manual invoice after its rows have been added.
        /// </summary>
        bool CompleteInvoiceHeader(
            int OFF_Id,
            int INH_Id,
            int CUS_Id,
            bool IsManualCorrection,
            int ApplyFee,
            string INH_Text,
            LocalDate INH_InvoiceDate);

        /// <summary>
        /// Removes all rows of the header, for example before rows are added again.
        /// </summary>
        bool ClearRows(int OFF_Id, int INH_Id);

        /// <summary>
        /// Single invoice header.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="INH_Id">Invoice Id</param>
        /// <returns>Single Invoice with all needed operational and extra metadata fields for handling.</returns>
        InvoiceHeader GetSingle(int OFF_Id, int INH_Id);
    }
}
