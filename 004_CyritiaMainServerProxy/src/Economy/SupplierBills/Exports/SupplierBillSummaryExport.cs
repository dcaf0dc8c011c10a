/*
 * Reads and saves supplier bill summary export records by passing each request to
 * ICallerBase.RestCall<T> under the /EconomySupplierBillsExportsSupplierBillSummaryExport/ path.
 * Records always travel as typed Model.SupplierBillSummaryExport objects, never as DataSets.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports;
using System;
using System.Collections.Generic;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills.Exports
{
    public class SupplierBillSummaryExport : ISupplierBillSummaryExport
    {
        private readonly ICallerBase _callerBase;

        public SupplierBillSummaryExport(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The Model. qualifier keeps the name from resolving to this proxy class itself.
        /// </summary>
        public Model.SupplierBillSummaryExport GetSingle(Int32 OFF_Id, Int32 SSU_Id)
        {
            return _callerBase.RestCall<Model.SupplierBillSummaryExport>("/EconomySupplierBillsExportsSupplierBillSummaryExport/GetSingle/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillSummaryExportGetSingleParameter()
            {
                OFF_Id = OFF_Id,
                SSU_Id = SSU_Id,
            });
        }

        /// <summary>
        /// Sends OFF_Id next to the model and returns the Int32 that RestCall yields, unlike the
        /// collection setting Save, which takes only the model and discards the result.
        /// </summary>
        public Int32 Save(Int32 OFF_Id, Model.SupplierBillSummaryExport mod)
        {
            return _callerBase.RestCall<Int32>("/EconomySupplierBillsExportsSupplierBillSummaryExport/Save/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillSummaryExportSaveParameter()
            {
                OFF_Id = OFF_Id,
                mod = mod,
            });
        }

        /// <summary>
        /// Sends only OFF_Id and returns the typed list as RestCall produces it.
        /// </summary>
        public List<Model.SupplierBillSummaryExport> GetAll(Int32 OFF_Id)
        {
            return _callerBase.RestCall<List<Model.SupplierBillSummaryExport>>("/EconomySupplierBillsExportsSupplierBillSummaryExport/GetAll/", new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillSummaryExportGetAllParameter()
            {
                OFF_Id = OFF_Id,
            });
        }
    }
}
