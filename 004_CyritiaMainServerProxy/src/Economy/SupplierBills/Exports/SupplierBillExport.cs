/*
 * Sends each supplier-bill-export operation to a remote endpoint through the injected ICallerBase
 * and does no work of its own beyond packing arguments. Every method appends its own name and a
 * slash to EndPointUrl, copies its arguments into a matching parameter object and passes null as
 * the third argument. It then returns whatever RestCall yields, typed as the method's return type.
 * The only state is the caller handed to the constructor, which all methods share read-only, so
 * the class imposes no call order; pairing CheckDelete with Delete, for instance, is left to
 * whoever uses it.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills.Exports;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills.Exports
{
    public class SupplierBillExport : IEditorDataAccess, ISupplierBillExport
    {
        /// <summary>
        /// Base of every request path; GetSingle, for example, targets
        /// "/EconomySupplierBillsSupplierBillExport/GetSingle/", so changing this value moves all
        /// thirteen paths at once.
        /// </summary>
        private const string EndPointUrl = "/EconomySupplierBillsExportsSupplierBillExport/";

        /// <summary>
        /// Assigned once in the constructor and read by every method; the class keeps no other
        /// state between calls.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// There is no null check, so a null caller goes unnoticed here and only shows up as a
        /// NullReferenceException on the first method call.
        /// </summary>
        public SupplierBillExport(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The return type is written as Model.SupplierBillExport because, inside this class, the
        /// bare name would mean the proxy class itself rather than the model type.
        /// </summary>
        public Model.SupplierBillExport GetSingle(int OFF_Id, int SES_Id)
        {
            return _callerBase.RestCall<Model.SupplierBillExport>(
                $"{EndPointUrl}GetSingle/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportGetSingleParameter() { OFF_Id = OFF_Id, SES_Id = SES_Id }, null);
        }

        public Model.SupplierBillExport GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.SupplierBillExport>(
                $"{EndPointUrl}GetNew/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportGetNewParameter() { OFF_Id = OFF_Id }, null);
        }

        public List<Model.SupplierBillExport> Search(int OFF_Id, bool ActiveOnly)
        {
            return _callerBase.RestCall<List<Model.SupplierBillExport>>(
                $"{EndPointUrl}Search/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportSearchParameter() { OFF_Id = OFF_Id, ActiveOnly = ActiveOnly }, null);
        }

        /// <summary>
        /// RestCall is typed with NoResult and its value is dropped, so Save hands nothing back to
        /// its caller.
        /// </summary>
        public void Save(Model.SupplierBillExport mod)
        {
            _callerBase.RestCall<NoResult>(
                $"{EndPointUrl}Save/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportSaveParameter() { mod = mod }, null);
        }

        /// <summary>
        /// CheckDelete and Delete take the same two ids but are separate calls; Delete does not run
        /// CheckDelete first.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int SES_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}CheckDelete/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportCheckDeleteParameter() { OFF_Id = OFF_Id, SES_Id = SES_Id }, null);
        }

        public bool Delete(int OFF_Id, int SES_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}Delete/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportDeleteParameter() { OFF_Id = OFF_Id, SES_Id = SES_Id }, null);
        }

        public bool SetActive(int OFF_Id, int SES_Id, bool SES_Active)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}SetActive/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportSetActiveParameter() { OFF_Id = OFF_Id, SES_Id = SES_Id, SES_Active = SES_Active }, null);
        }

        /// <summary>
        /// GetAll takes the same arguments as Search but calls a different endpoint, and returns an
        /// untyped DataSet where Search returns a typed list.
        /// </summary>
        public DataSet GetAll(int OFF_Id, bool ActiveOnly)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetAll/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportGetAllParameter() { OFF_Id = OFF_Id, ActiveOnly = ActiveOnly }, null);
        }

        public DataSet GetAllSingle(int OFF_Id, int SES_Id)
        {
            return _callerBase.RestCall<DataSet>(
                $"{EndPointUrl}GetAllSingle/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportGetAllSingleParameter() { OFF_Id = OFF_Id, SES_Id = SES_Id }, null);
        }

        public bool ChangeOrder(int OFF_Id, int SES_Id, bool Up)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}ChangeOrder/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportChangeOrderParameter() { OFF_Id = OFF_Id, SES_Id = SES_Id, Up = Up }, null);
        }

        /// <summary>
        /// Unlike ChangeOrder, this takes no SES_Id, only the falling flag, so it applies to the
        /// OFF_Id as a whole rather than to one item.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}ChangeOrderAlpha/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling }, null);
        }

        /// <summary>
        /// SupplierBillExportCode needs no Model prefix because no member of this class shares its
        /// name.
        /// </summary>
        public List<SupplierBillExportCode> GetAllCodes(int OFF_Id, int SES_Id)
        {
            return _callerBase.RestCall<List<SupplierBillExportCode>>(
                $"{EndPointUrl}GetAllCodes/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportGetAllCodesParameter() { OFF_Id = OFF_Id, SES_Id = SES_Id }, null);
        }

        /// <summary>
        /// Unlike Save, SaveCodes returns a value: the int that RestCall yields for the code model.
        /// </summary>
        public int SaveCodes(SupplierBillExportCode mod)
        {
            return _callerBase.RestCall<int>(
                $"{EndPointUrl}SaveCodes/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.Exports.SupplierBillExportSaveCodesParameter() { mod = mod }, null);
        }
    }
}
