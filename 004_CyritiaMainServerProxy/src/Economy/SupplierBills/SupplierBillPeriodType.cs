/*
 * Forwards search, create, read, save, delete, activation and ordering operations for supplier
 * bill period types to a remote endpoint through the injected ICallerBase. Each method appends its
 * name and a slash to EndPointUrl, wraps its arguments in a matching parameter object, passes null
 * as the third argument and returns RestCall's result. No state beyond that caller is kept, so the
 * class imposes no call order.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
    public class SupplierBillPeriodType : IEditorDataAccess, ISupplierBillPeriodType
    {
        /// <summary>
        /// Base of every request path here; Search, for example, targets
        /// "/EconomySupplierBillsSupplierBillPeriodType/Search/".
        /// </summary>
        private const string EndPointUrl = "/EconomySupplierBillsSupplierBillPeriodType/";

        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The caller is stored without a null check, so a null only fails once a method uses it.
        /// </summary>
        public SupplierBillPeriodType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Unlike the export and interval proxies, Search here takes no ActiveOnly flag, only
        /// OFF_Id.
        /// </summary>
        public List<Model.SupplierBillPeriodType> Search(int OFF_Id)
        {
            return _callerBase.RestCall<List<Model.SupplierBillPeriodType>>(
                $"{EndPointUrl}Search/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPeriodTypeSearchParameter() { OFF_Id = OFF_Id }, null);
        }

        public Model.SupplierBillPeriodType GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.SupplierBillPeriodType>(
                $"{EndPointUrl}GetNew/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPeriodTypeGetNewParameter() { OFF_Id = OFF_Id }, null);
        }

        /// <summary>
        /// The Model prefix is needed because, inside this class, the bare name
        /// SupplierBillPeriodType refers to the proxy class rather than the model.
        /// </summary>
        public Model.SupplierBillPeriodType GetSingle(int OFF_Id, int SPT_Id)
        {
            return _callerBase.RestCall<Model.SupplierBillPeriodType>(
                $"{EndPointUrl}GetSingle/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPeriodTypeGetSingleParameter() { OFF_Id = OFF_Id, SPT_Id = SPT_Id }, null);
        }

        /// <summary>
        /// RestCall is typed with NoResult and its value is discarded, so the caller gets nothing
        /// back from Save.
        /// </summary>
        public void Save(Model.SupplierBillPeriodType mod)
        {
            _callerBase.RestCall<NoResult>(
                $"{EndPointUrl}Save/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPeriodTypeSaveParameter() { mod = mod }, null);
        }

        public bool CheckDelete(int OFF_Id, int SPT_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}CheckDelete/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPeriodTypeCheckDeleteParameter() { OFF_Id = OFF_Id, SPT_Id = SPT_Id }, null);
        }

        /// <summary>
        /// Delete is not preceded by CheckDelete here; pairing the two is left to the caller.
        /// </summary>
        public bool Delete(int OFF_Id, int SPT_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}Delete/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPeriodTypeDeleteParameter() { OFF_Id = OFF_Id, SPT_Id = SPT_Id }, null);
        }

        public bool SetActive(int OFF_Id, int SPT_Id, bool SPT_Active)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}SetActive/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPeriodTypeSetActiveParameter() { OFF_Id = OFF_Id, SPT_Id = SPT_Id, SPT_Active = SPT_Active }, null);
        }

        public bool ChangeOrder(int OFF_Id, int SPT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}ChangeOrder/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPeriodTypeChangeOrderParameter() { OFF_Id = OFF_Id, SPT_Id = SPT_Id, Up = Up }, null);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}ChangeOrderAlpha/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillPeriodTypeChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling }, null);
        }
    }
}
