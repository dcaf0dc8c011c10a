/*
 * Supplies the data that the export routines need: which invoices and periods belong to an export,
 * the invoices to write with a flag to include already exported ones, and per-format invoice
 * detail sets. It also records counters and log rows after an export. Nearly all reads return an
 * untyped DataSet, so each caller relies on the column layout of the matching implementation.
 */
using Cyritia.Main.Model;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.Invoices.Exports
{
    public interface IInvoicePeriodExport
    {
        DataSet GetInvoiceExports(int OFF_Id, List<int> INH_Ids);
        DataSet GetInvoicePeriodExports(int OFF_Id, int INP_Id);
        DataSet GetInvoiceReminderPeriodExports(int OFF_Id, int IRO_Id);
        DataSet GetInvoiceExportData(int OFF_Id, int IES_Id);
        /// <summary>
        /// When exportAlreadyExported is false, the caller expects invoices that were exported
        /// before to be left out. The invoice variant selects by INH_Ids or INP_Id, and the
        /// reminder variant below selects by IRE_Id or IRO_Id.
        /// </summary>
        List<InvoicePeriodExportInvoice> GetInvoiceExportPeriodInvoices(int OFF_Id, List<int> INH_Ids, int INP_Id, int IES_Id, bool exportAlreadyExported);
        List<InvoicePeriodExportInvoice> GetInvoiceReminderExportPeriodInvoices(int OFF_Id, int IRE_Id, int IRO_Id, int IES_Id, bool exportAlreadyExported);
        /// <summary>
        /// Stores the counter value IED_Counter against IET_Id, so that numbering can carry on from
        /// one export run to the next.
        /// </summary>
        bool SaveInvoiceExportCounter(int OFF_Id, int IET_Id, int IED_Counter);
        /// <summary>
        /// Takes IEL_Id together with all the log fields and returns an int id. The reminder
        /// variant below mirrors it with IRL_ fields keyed by IRO_Id and IRE_Id.
        /// </summary>
        int SaveInvoiceExportLog(int OFF_Id, int IEL_Id, int IEL_INP_Id, int IEL_INH_Id, int IEL_IES_Id, int IEL_USR_Id, int IEL_MPL_Id, System.DateTime IEL_LogTime);
        int SaveInvoiceReminderExportLog(int OFF_Id, int IRL_Id, int IRL_IRO_Id, int IRL_IRE_Id, int IRL_IES_Id, int IRL_USR_Id, int IRL_MPL_Id, System.DateTime IRL_LogTime);
        DataSet GetPeriodInformation(int OFF_Id, int INP_Id);
        DataSet GetPeriodAccount(int OFF_Id, int INP_Id);
        DataSet GetInvoiceInfo(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoCSV(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoTalenom(int OFF_Id, int INH_Id);
        /// <summary>
        /// This detail read and the SAP variant take IES_Id as well as INH_Id; the other format
        /// reads are keyed by invoice alone.
        /// </summary>
        DataSet GetInvoiceInfoVismaBusiness(int OFF_Id, int INH_Id, int IES_Id);
        DataSet GetInvoiceInfoRaindance(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoSvea(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoProjectSummary(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoSAP(int OFF_Id, int INH_Id, int IES_Id);
        DataSet GetEu1All(int OFF_Id, bool ActiveOnly);
    }
}
