/*
 * Drives invoice creation: it finds customers and deliveries to invoice, creates or updates an
 * invoice period, and creates invoices within it. It also marks and clears deliveries for direct
 * invoicing and reports open invoice and kickback periods. CreateInvoice needs an INP_Id, which
 * CreateInvoicePeriod or GetOpenInvoicePeriod supplies, so periods are settled before invoices are
 * made.
 */
using NodaTime;
using Cyritia.Main.Model.CreateInvoices;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface IInvoiceCreator
    {
        /// <summary>
        /// fromDate is nullable while UntilDate is required; the result is a list of customer ids
        /// only.
        /// </summary>
        List<int> GetReferencePricingUnitInvoiceCustomers(
           int OFF_Id,
           int RPT_Id,
           LocalDate? fromDate,
           LocalDate UntilDate,
           int REG_Id
        );

        /// <summary>
        /// Returns the invoice ids within one INP_Id that may need a kickback.
        /// </summary>
        List<int> GetPotentialKickBackInvoices(int OFF_Id, int INP_Id);

        /// <summary>
        /// Creates a new invoice period or updates an existing one
        /// </summary>
        /// <returns>collection( INP_Id, INP_IPT_Id, INP_InvoiceFromDate, INP_InvoiceUntilDate, INP_REG_Id )</returns>
        InvoicePeriodInfo CreateInvoicePeriod(
            int OFF_Id,
            int USR_Id,
            int IPT_Id,
            int REG_Id,
            LocalDate? INP_InvoiceFromDate,
            LocalDate INP_InvoiceUntilDate);

        /// <param name="CPR_Ids">Nullable, values may override CPR_Id</param>
        /// <param name="PST_Ids">Nullable, values may override CPR_Ids</param>
        /// <param name="DEL_Ids">Nullable, values may override DEL_Id</param>
        /// <returns>The invoice ID created</returns>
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
        /// Marks one delivery and returns an int.
        /// </summary>
        int SetDeliveryDirectInvoice(int OFF_Id, int DEL_Id);

        /// <summary>
        /// Returns a list that can hold both the invoice period and the kickback period of a
        /// region; the member below returns only one open period.
        /// </summary>
        List<InvoicePeriodInfo> GetOpenInvoiceAndKickbackPeriods(int OFF_Id, int REG_Id);

        InvoicePeriodInfo GetOpenInvoicePeriod(int OFF_Id, int REG_Id);

        /// <summary>
        /// Takes no DEL_Id, so it clears the direct invoice marks for the whole OFF_Id.
        /// </summary>
        bool ClearDeliveryDirectInvoice(int OFF_Id);

        /// <summary>
        /// Uses the same pattern of a nullable from date and a required until date as the customer
        /// lookup above; WithDirectExpenseOnly narrows the candidate deliveries.
        /// </summary>
        List<InvoiceCandidateDelivery> GetInvoiceCustomers3(int OFF_Id, LocalDate? InvoiceFromDate, LocalDate InvoiceUntilDate, int REG_Id, bool WithDirectExpenseOnly);
    }
}
