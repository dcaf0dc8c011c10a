/*
 * Forwards create, read, save, delete, activation, default and ordering operations for supplier
 * bill intervals to a remote endpoint through the injected ICallerBase. Each method appends its
 * name and a slash to EndPointUrl, copies its arguments into a matching parameter object, passes
 * null as the third argument and returns RestCall's result unchanged. The caller field is the only
 * state, so this class requires no particular order of calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Economy.SupplierBills
{
    public class SupplierBillInterval : IEditorDataAccess, ISupplierBillInterval
    {
        /// <summary>
        /// Every method's path starts here; GetNew, for example, targets
        /// "/EconomySupplierBillsSupplierBillInterval/GetNew/".
        /// </summary>
        private const string EndPointUrl = "/EconomySupplierBillsSupplierBillInterval/";

        private readonly ICallerBase _callerBase;

        /// <summary>
        /// There is no null check, so a null caller is first noticed as a NullReferenceException
        /// inside whichever method runs first.
        /// </summary>
        public SupplierBillInterval(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The Model prefix is needed because, inside this class, the bare name
        /// SupplierBillInterval would mean the proxy itself.
        /// </summary>
        public Model.SupplierBillInterval GetSingle(int OFF_Id, int SII_Id)
        {
            return _callerBase.RestCall<Model.SupplierBillInterval>(
                $"{EndPointUrl}GetSingle/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalGetSingleParameter() { OFF_Id = OFF_Id, SII_Id = SII_Id }, null);
        }

        public List<Model.SupplierBillInterval> Search(int OFF_Id, bool ActiveOnly)
        {
            return _callerBase.RestCall<List<Model.SupplierBillInterval>>(
                $"{EndPointUrl}Search/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalSearchParameter() { OFF_Id = OFF_Id, ActiveOnly = ActiveOnly }, null);
        }

        public Model.SupplierBillInterval GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.SupplierBillInterval>(
                $"{EndPointUrl}GetNew/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalGetNewParameter() { OFF_Id = OFF_Id }, null);
        }

        /// <summary>
        /// RestCall is typed with NoResult and its value is dropped, so Save returns nothing.
        /// </summary>
        public void Save(Model.SupplierBillInterval mod)
        {
            _callerBase.RestCall<NoResult>(
                $"{EndPointUrl}Save/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalSaveParameter() { mod = mod }, null);
        }

        public bool CheckDelete(int OFF_Id, int SII_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}CheckDelete/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalCheckDeleteParameter() { OFF_Id = OFF_Id, SII_Id = SII_Id }, null);
        }

        public bool Delete(int OFF_Id, int SII_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}Delete/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalDeleteParameter() { OFF_Id = OFF_Id, SII_Id = SII_Id }, null);
        }

        public bool SetActive(int OFF_Id, int SII_Id, bool SII_Active)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}SetActive/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalSetActiveParameter() { OFF_Id = OFF_Id, SII_Id = SII_Id, SII_Active = SII_Active }, null);
        }

        /// <summary>
        /// Only the chosen SII_Id is sent; nothing in this method touches any other interval.
        /// </summary>
        public bool SetDefault(int OFF_Id, int SII_Id)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}SetDefault/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalSetDefaultParameter() { OFF_Id = OFF_Id, SII_Id = SII_Id }, null);
        }

        /// <summary>
        /// ChangeOrder moves one item, named by SII_Id, using Up as its flag, while
        /// ChangeOrderAlpha below takes no item id and only the falling flag.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int SII_Id, bool Up)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}ChangeOrder/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalChangeOrderParameter() { OFF_Id = OFF_Id, SII_Id = SII_Id, Up = Up }, null);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>(
                $"{EndPointUrl}ChangeOrderAlpha/",
                new Cyritia.Main.Api.Model.Parameters.Economy.SupplierBills.SupplierBillIntervalChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling }, null);
        }
    }
}
