namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices
{
    using System.Collections.Generic;

    using Cyritia.Main.Model.CreateInvoices;
    using Cyritia.Main.Model.Economy.Invoices;
    using NodaTime;

    // Invoice Creation
    public interface IInvoiceCreator
    {
        /// <summary>
        /// Returns whether a transaction was started. Run period creation and invoice creation
        /// inside one transaction.
        /// </summary>
        bool BeginTransaction();

        bool CommitTransaction();

        void RollbackTransaction();

        /// <summary>
        /// For kickback invoicing, the one thtat has kickback agreements.
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="RPT_Id">Reference Pricing Unit Id</param>
        /// <param name="fromDate">Date from the invoicing period must begin from.</param>
        /// <param name="UntilDate">Date until the invoicing period will end</param>
        /// <param name="REG_Id">Region Id for modulation.</param>
        /// <returns></returns>
        List<int> GetReferencePricingUnitInvoiceCustomers(int OFF_Id, int RPT_Id, LocalDate? fromDate, LocalDate UntilDate, int REG_Id);

        /// <summary>
        /// Returns ids for one invoice period. Related to GetReferencePricingUnitInvoiceCustomers.
        /// </summary>
        List<int> GetPotentialKickBackInvoices(int OFF_Id, int INP_Id);

        /// <summary>
        /// Get open or create invoice period
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="USR_Id">User id that starts invoce period.</param>
        /// <param name="IPT_Id">Invoice Nature id</param>
        /// <param name="REG_Id">Region Id</param>
        /// <param name="INP_InvoiceFromDate">Date where invoicing starts</param>
        /// <param name="INP_InvoiceUntilDate">Date where invoicing ends</param>
        /// <returns></returns>
        InvoicePeriodInfo CreateInvoicePeriod(
            int OFF_Id, 
            int USR_Id, 
            int IPT_Id, 
            int REG_Id, 
            LocalDate? INP_InvoiceFromDate, 
            LocalDate INP_InvoiceUntilDate);
        
        /// <summary>
        /// Creates one invoice and returns its id. The single ids (CPR_Id, DEL_Id) sit next to id
        /// lists (CPR_Ids, PST_Ids, DEL_Ids), and the flags choose between direct, construction and
        /// correction invoicing.
        /// </summary>
        int CreateInvoice(
            int OFF_Id,
            int CUS_Id,
            int INP_Id,
            int USR_Id,
            int INH_Id_Referer,
            int RPT_Id,
            LocalDate INH_InvoiceDate,
            LocalDate INH_ValueDate,
            LocalDate INH_AccountingDate,
            string INH_Text,
            int ApplyFee,
            bool DirectInvoiceOnly,
            bool ConstructionOnly,
            bool InvoiceCorrection,
            int INH_Id,
            int INT_Id,
            int CPR_Id,
            int DEL_Id,
            int REG_Id,
            List<int> CPR_Ids,
            List<int> PST_Ids,
            List<int> DEL_Ids);

        /// <summary>
        /// Marks a delivery for direct invoicing. ClearDeliveryDirectInvoice clears such marks for
        /// the whole office.
        /// </summary>
        int SetDeliveryDirectInvoice(int OFF_Id, int DEL_Id);

        /// <summary>
        /// Get Open or Create. For start invoicing.
        /// </summary>
        /// <param name="OFF_Id">SessionOffice</param>
        /// <param name="REG_Id">All regions or one Region</param>
        /// <returns></returns>
        List<InvoicePeriodInfo> GetOpenInvoiceAndKickbackPeriods(int OFF_Id, int REG_Id);

        /// <summary>
        /// Date List for starting a new invoice period and invoicing
        /// </summary>
        /// <param name="OFF_Id">Office Id</param>
        /// <param name="REG_Id">Region Id</param>
        /// <returns>The open invoice period.</returns>
        InvoicePeriodInfo GetOpenInvoicePeriod(int OFF_Id, int REG_Id);

        /// <summary>
        /// Takes only OFF_Id, so it acts on every delivery of the office.
        /// </summary>
        bool ClearDeliveryDirectInvoice(int OFF_Id);

        /// <summary>
        /// A null InvoiceFromDate leaves the lower bound open. WithDirectExpenseOnly narrows the
        /// candidates.
        /// </summary>
        List<InvoiceCandidateDelivery> GetInvoiceCustomers3(int OFF_Id, LocalDate? InvoiceFromDate, LocalDate InvoiceUntilDate, int REG_Id, bool WithDirectExpenseOnly);
    }
}
