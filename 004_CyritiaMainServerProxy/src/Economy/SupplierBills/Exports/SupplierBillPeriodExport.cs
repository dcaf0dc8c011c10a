/*
 * Passes supplier bill period export operations to ICallerBase.RestCall<T> under the
 * /EconomySupplierBillsExportsSupplierBillPeriodExport/ path. Most methods are lookups returning
 * untyped DataSets, keyed by OFF_Id plus one id. GetSupplierBillExportPeriodBills returns a typed
 * list of Model.SupplierBillPeriodExportSupplierBill, and two methods write:
 * SaveSupplierBillExportLog and SaveSupplierBillExportCounter. Each is an independent call, so
 * nothing here ties a log entry or a counter change to a lookup; any sequencing is left to the
 * caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports;
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills.Exports
{
    /// <summary>
    /// Holds no state besides the caller, so the same instance can run lookups and saves repeatedly
    /// and in any order.
    /// </summary>
    public class SupplierBillPeriodExport : ISupplierBillPeriodExport
    {
        private readonly ICallerBase _callerBase;

        public SupplierBillPeriodExport(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Keyed by SBP_Id, the same id GetPeriodAccount takes.
        /// </summary>
        public DataSet GetSupplierBillPeriodExports(Int32 OFF_Id, Int32 SBP_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExportsSupplierBillPeriodExport/GetSupplierBillPeriodExports/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillPeriodExportGetSupplierBillPeriodExportsParameter()
            {
                OFF_Id = OFF_Id,
                SBP_Id = SBP_Id,
            });
        }

        public DataSet GetSupplierBillExportData(Int32 OFF_Id, Int32 SES_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExportsSupplierBillPeriodExport/GetSupplierBillExportData/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillPeriodExportGetSupplierBillExportDataParameter()
            {
                OFF_Id = OFF_Id,
                SES_Id = SES_Id,
            });
        }

        /// <summary>
        /// Passes exportAlreadyExported unchanged alongside the SBI_Id, SBP_Id and SES_Id keys.
        /// This is the only method in the class that returns typed models rather than a DataSet.
        /// </summary>
        public List<Model.SupplierBillPeriodExportSupplierBill> GetSupplierBillExportPeriodBills(Int32 OFF_Id, Int32 SBI_Id, Int32 SBP_Id, Int32 SES_Id, Boolean exportAlreadyExported)
        {
            return _callerBase.RestCall<List<Model.SupplierBillPeriodExportSupplierBill>>("/EconomySupplierBillsExportsSupplierBillPeriodExport/GetSupplierBillExportPeriodBills/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillPeriodExportGetSupplierBillExportPeriodBillsParameter()
            {
                OFF_Id = OFF_Id,
                SBI_Id = SBI_Id,
                SBP_Id = SBP_Id,
                SES_Id = SES_Id,
                exportAlreadyExported = exportAlreadyExported,
            });
        }

        /// <summary>
        /// SEL_LogTime is sent as the DateTime it arrives with. No conversion to UTC or local time
        /// happens here, so the caller decides which clock the log carries; the six ids go through
        /// as given, zero included.
        /// </summary>
        public Int32 SaveSupplierBillExportLog(Int32 OFF_Id, Int32 SEL_Id, Int32 SEL_SBP_Id, Int32 SEL_SBI_Id, Int32 SEL_SES_Id, Int32 SEL_USR_Id, Int32 SEL_MPL_Id, DateTime SEL_LogTime)
        {
            return _callerBase.RestCall<Int32>("/EconomySupplierBillsExportsSupplierBillPeriodExport/SaveSupplierBillExportLog/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillPeriodExportSaveSupplierBillExportLogParameter()
            {
                OFF_Id = OFF_Id,
                SEL_Id = SEL_Id,
                SEL_SBP_Id = SEL_SBP_Id,
                SEL_SBI_Id = SEL_SBI_Id,
                SEL_SES_Id = SEL_SES_Id,
                SEL_USR_Id = SEL_USR_Id,
                SEL_MPL_Id = SEL_MPL_Id,
                SEL_LogTime = SEL_LogTime,
            });
        }

        /// <summary>
        /// Declared with bool, the same type as the Boolean used elsewhere. SED_Counter is sent as
        /// given, so any new counter value is computed by the caller before this call.
        /// </summary>
        public bool SaveSupplierBillExportCounter(Int32 OFF_Id, Int32 SET_Id, Int32 SED_Counter)
        {
            return _callerBase.RestCall<bool>("/EconomySupplierBillsExportsSupplierBillPeriodExport/SaveSupplierBillExportCounter/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillPeriodExportSaveSupplierBillExportCounterParameter()
            {
                OFF_Id = OFF_Id,
                SET_Id = SET_Id,
                SED_Counter = SED_Counter,
            });
        }

        public DataSet GetSupplierBillInfo(Int32 OFF_Id, Int32 SBI_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExportsSupplierBillPeriodExport/GetSupplierBillInfo/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillPeriodExportGetSupplierBillInfoParameter()
            {
                OFF_Id = OFF_Id,
                SBI_Id = SBI_Id,
            });
        }

        /// <summary>
        /// Takes the same SBI_Id key as GetSupplierBillInfo but uses its own path and parameter
        /// class.
        /// </summary>
        public DataSet GetSupplierBillDelPrice(Int32 OFF_Id, Int32 SBI_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExportsSupplierBillPeriodExport/GetSupplierBillDelPrice/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillPeriodExportGetSupplierBillDelPriceParameter()
            {
                OFF_Id = OFF_Id,
                SBI_Id = SBI_Id,
            });
        }

        /// <summary>
        /// Keyed by DEL_Id, unlike its neighbours, which take SBI_Id, SBP_Id or SES_Id.
        /// </summary>
        public DataSet GetSupplierBillDelInvoiceNo(Int32 OFF_Id, Int32 DEL_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExportsSupplierBillPeriodExport/GetSupplierBillDelInvoiceNo/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillPeriodExportGetSupplierBillDelInvoiceNoParameter()
            {
                OFF_Id = OFF_Id,
                DEL_Id = DEL_Id,
            });
        }

        public DataSet GetPeriodAccount(Int32 OFF_Id, Int32 SBP_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomySupplierBillsExportsSupplierBillPeriodExport/GetPeriodAccount/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillPeriodExportGetPeriodAccountParameter()
            {
                OFF_Id = OFF_Id,
                SBP_Id = SBP_Id,
            });
        }
    }
}
