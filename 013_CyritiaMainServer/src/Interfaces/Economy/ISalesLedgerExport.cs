/*
 * Contract for sales ledger exports per OFF_Id. GetExports lists by REG_Id, while header, base
 * data, summaries, transactions and the remaining reads are keyed by SLE_Id. CreateExport returns
 * an int, and CheckCreateExport takes the same arguments but returns a Boolean.
 */
using Cyritia.Main.Model;
using NodaTime;
using System;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy
{
    public interface ISalesLedgerExport
    {
        DataSet GetExportHeader(int OFF_Id, int SLE_Id);

        DataSet GetExports(int OFF_Id, int REG_Id);
        DataSet GetExportBaseData(int OFF_Id, int SLE_Id);
        DataSet GetExportSummary(int OFF_Id, int SLE_Id);
        DataSet GetExportTransactions(int OFF_Id, int SLE_Id);
        DataSet GetExportSummaryPerDay(int OFF_Id, int SLE_Id);
        DataSet GetExportSummaryPerMonth(int OFF_Id, int SLE_Id);
        DataSet GetExportsNetvisor(int OFF_Id, int SLE_Id);
        /// <summary>
        /// SLE_UntilDate is a NodaTime LocalDate, passed alongside three Boolean flags for
        /// invoices, payments and credit notes.
        /// </summary>
        int CreateExport(int OFF_Id, int SLE_REG_Id, int SLE_USR_Id, Boolean SLE_Invoices, Boolean SLE_Payments, Boolean SLE_CreditNotes, LocalDate SLE_UntilDate);
        Boolean CheckCreateExport(int OFF_Id, int SLE_REG_Id, int SLE_USR_Id, Boolean SLE_Invoices, Boolean SLE_Payments, Boolean SLE_CreditNotes, LocalDate SLE_UntilDate);
        /// <summary>
        /// Transforms are read by STR_Id and written back through Save with the model alone.
        /// </summary>
        SalesLedgerExportTransform GetExportTransform(int OFF_Id, int STR_Id);
        void Save(SalesLedgerExportTransform mod);
    }
}
