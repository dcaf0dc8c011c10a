/*
 * Declares reads and writes for exporting supplier bills per SBP_Id period and SES_Id export. It
 * covers export data, the bills to export, log entries, counters, and bill, price, invoice number
 * and account lookups. Most reads return DataSets.
 */
using Cyritia.Main.Model;
using System;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports
{
    public interface ISupplierBillPeriodExport
    {
        DataSet GetSupplierBillPeriodExports(int OFF_Id, int SBP_Id);
        DataSet GetSupplierBillExportData(int OFF_Id, int SES_Id);
        /// <summary>
        /// exportAlreadyExported chooses whether bills that were already exported are returned
        /// again.
        /// </summary>
        List<SupplierBillPeriodExportSupplierBill> GetSupplierBillExportPeriodBills(int OFF_Id, int SBI_Id, int SBP_Id, int SES_Id, bool exportAlreadyExported);
        /// <summary>
        /// Writes one log row that joins the period, bill, export, USR_Id and MPL_Id with
        /// SEL_LogTime, and returns an int.
        /// </summary>
        int SaveSupplierBillExportLog(int OFF_Id, int SEL_Id, int SEL_SBP_Id, int SEL_SBI_Id, int SEL_SES_Id, int SEL_USR_Id, int SEL_MPL_Id, DateTime SEL_LogTime);
        /// <summary>
        /// Stores SED_Counter against a SET_Id.
        /// </summary>
        bool SaveSupplierBillExportCounter(int OFF_Id, int SET_Id, int SED_Counter);
        DataSet GetSupplierBillInfo(int OFF_Id, int SBI_Id);
        DataSet GetSupplierBillDelPrice(int OFF_Id, int SBI_Id);
        DataSet GetSupplierBillDelInvoiceNo(int OFF_Id, int DEL_Id);
        DataSet GetPeriodAccount(int OFF_Id, int SBP_Id);
    }
}
