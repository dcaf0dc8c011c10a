/*
 * Backs correction invoicing: it lists credit comment types, the deliveries and rows of an invoice
 * that can be corrected, existing corrections, and the region of an invoice. It also finds or
 * opens the period that a correction belongs to and flags deliveries for correction.
 */
using NodaTime;
using Cyritia.Main.Model.Economy.Invoices;
using Cyritia.Main.Model.Order;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices
{
    public interface ICorrectionInvoice
    {
        DataSet GetAllCreditCommentTypes(int OFF_Id);
        DataSet GetAllDeliveries(int OFF_Id, int INH_Id);
        DataSet GetCorrectionsForInvoice(int OFF_Id, int INH_Id);
        /// <summary>
        /// INP_InvoiceFromDate is nullable, but the until date is required.
        /// </summary>
        DataSet GetOpenOrCreateInvoicePeriod(int OFF_Id, int REG_Id, int USR_Id, LocalDate? INP_InvoiceFromDate, LocalDate INP_InvoiceUntilDate);
        DataSet GetInvoicesWithCorrections(int OFF_Id);
        /// <summary>
        /// With SpecificOrders, the rows and orders below are narrowed to particular orders instead
        /// of the whole invoice.
        /// </summary>
        List<InvoiceRowForCorrection> GetInvoiceRows(int OFF_Id, int INH_Id, bool SpecificOrders);
        List<Delivery> GetInvoiceOrders(int OFF_Id, int INH_Id, bool SpecificOrders);
        bool SaveDeliveryCorrectionInvoice(int OFF_Id, int DEL_Id);
        int GetRegionForInvoice(int OFF_Id, int INH_Id);
    }
}
