/*
 * Declares the data calls for exporting supplier bills by period. Lookups return untyped DataSets,
 * one call returns a typed list of period bills, and two writes store an export log row and an
 * export counter. Every data call takes OFF_Id first, and the begin, commit and rollback trio sits
 * on the same interface.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Interfaces.Economy.SupplierBills.Exports
{
    public interface ISupplierBillPeriodExport
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        DataSet GetSupplierBillPeriodExports(int OFF_Id, int SBP_Id);
        DataSet GetSupplierBillExportData(int OFF_Id, int SES_Id);
        /// <summary>
        /// Unlike its neighbours, this returns typed SupplierBillPeriodExportSupplierBill items
        /// rather than a DataSet. It filters by four ids plus the exportAlreadyExported flag.
        /// </summary>
        List<SupplierBillPeriodExportSupplierBill> GetSupplierBillExportPeriodBills(int OFF_Id, int SBI_Id, int SBP_Id, int SES_Id, bool exportAlreadyExported);
        int SaveSupplierBillExportLog(int OFF_Id, int SEL_Id, int SEL_SBP_Id, int SEL_SBI_Id, int SEL_SES_Id, int SEL_USR_Id, int SEL_MPL_Id, DateTime SEL_LogTime);
        bool SaveSupplierBillExportCounter(int OFF_Id, int SET_Id, int SED_Counter);
        DataSet GetSupplierBillInfo(int OFF_Id, int SBI_Id);
        DataSet GetSupplierBillDelPrice(int OFF_Id, int SBI_Id);
        DataSet GetSupplierBillDelInvoiceNo(int OFF_Id, int DEL_Id);
        DataSet GetPeriodAccount(int OFF_Id, int SBP_Id);


    }
}
