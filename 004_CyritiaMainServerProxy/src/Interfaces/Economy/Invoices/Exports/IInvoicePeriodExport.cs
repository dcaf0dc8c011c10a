/*
 * Declares the data side of invoice exports: reads that list the exports for an invoice, a period
 * or a reminder period, reads that return the invoices to export, and writes for export counters
 * and log entries. Invoice and reminder calls run in parallel, with INP, INH and IEL on one side
 * and IRO, IRE and IRL on the other. Every read returns a DataSet except the two methods that
 * return List<InvoicePeriodExportInvoice>.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.Invoices.Exports
{
    public interface IInvoicePeriodExport
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();

        #region methods

        DataSet GetInvoiceExports(int OFF_Id, int INH_Id);
        DataSet GetInvoicePeriodExports(int OFF_Id, int INP_Id);
        DataSet GetInvoiceReminderPeriodExports(int OFF_Id, int IRO_Id);
        DataSet GetInvoiceExportData(int OFF_Id, int IES_Id);
        /// <summary>
        /// Takes both INH_Id and INP_Id together with IES_Id; the reminder twin below has the same
        /// shape, with IRE_Id and IRO_Id in their place.
        /// </summary>
        List<InvoicePeriodExportInvoice> GetInvoiceExportPeriodInvoices(int OFF_Id, int INH_Id, int INP_Id, int IES_Id, bool exportAlreadyExported);
        List<InvoicePeriodExportInvoice> GetInvoiceReminderExportPeriodInvoices(int OFF_Id, int IRE_Id, int IRO_Id, int IES_Id, bool exportAlreadyExported);
        bool SaveInvoiceExportCounter(int OFF_Id, int IET_Id, int IED_Counter);
        /// <summary>
        /// Log writes take the timestamp as an argument instead of reading a clock, so the caller
        /// fixes both the time and its DateTime kind; the int returned is the call's only result.
        /// </summary>
        int SaveInvoiceExportLog(int OFF_Id, int IEL_Id, int IEL_INP_Id, int IEL_INH_Id, int IEL_IES_Id, int IEL_USR_Id, int IEL_MPL_Id, DateTime IEL_LogTime);
        int SaveInvoiceReminderExportLog(int OFF_Id, int IRL_Id, int IRL_IRO_Id, int IRL_IRE_Id, int IRL_IES_Id, int IRL_USR_Id, int IRL_MPL_Id, DateTime IRL_LogTime);
        DataSet GetPeriodInformation(int OFF_Id, int INP_Id);
        DataSet GetPeriodAccount(int OFF_Id, int INP_Id);

        /// <summary>
        /// Eight GetInvoiceInfo variants follow, all keyed by OFF_Id and INH_Id; two of them also
        /// take IES_Id.
        /// </summary>
        DataSet GetInvoiceInfo(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoCSV(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoTalenom(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoVismaBusiness(int OFF_Id, int INH_Id, int IES_Id);
        DataSet GetInvoiceInfoRaindance(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoSvea(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoProjectSummary(int OFF_Id, int INH_Id);
        DataSet GetInvoiceInfoSAP(int OFF_Id, int INH_Id, int IES_Id);

        DataSet GetEu1All(int OFF_Id, bool ActiveOnly);
        #endregion
    }
}
