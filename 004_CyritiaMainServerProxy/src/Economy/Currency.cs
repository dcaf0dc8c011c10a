/*
 * Proxies currency operations through the injected ICallerBase. Each method builds its own
 * parameter object and calls RestCall with a route under /EconomyCurrency/, returning the result
 * as the type asked for. Three methods return untyped DataSet results, and the rest return model
 * objects, bools or a decimal. Unlike the other proxies in this namespace there is no SetDefault.
 * Rates are saved through SaveRate, separately from Save. No state beyond the caller is kept
 * between calls.
 */
using Cyritia.Main.Api.Model.Parameters.Economy;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Economy;
using NodaTime;
using System.Collections.Generic;
using System.Data;

namespace Cyritia.Main.ServerProxy.Economy
{
    /// <summary>
    /// Shares its name with the model, so Cyritia.Main.Model.Currency and
    /// Cyritia.Main.Model.CurrencyRate are written in full.
    /// </summary>
    public class Currency : IEditorDataAccess, ICurrency
    {
        private readonly ICallerBase _callerBase;

        public Currency(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The DataSet methods return tables rather than model objects, so callers read their data
        /// through table and column lookups instead of typed properties.
        /// </summary>
        public DataSet GetAllOld(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<DataSet>("/EconomyCurrency/GetAllOld/", new CurrencyGetAllOldParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }
        public DataSet GetAllSingleOld(int OFF_Id, int CUR_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyCurrency/GetAllSingleOld/", new CurrencyGetAllSingleOldParameter() { OFF_Id = OFF_Id, CUR_Id = CUR_Id });
        }
        /// <summary>
        /// Takes the same OFF_Id and CUR_Id pair as GetAllSingleOld but calls a different route and
        /// parameter type.
        /// </summary>
        public DataSet GetCurrencySettings(int OFF_Id, int CUR_Id)
        {
            return _callerBase.RestCall<DataSet>("/EconomyCurrency/GetCurrencySettings/", new CurrencyGetCurrencySettingsParameter() { OFF_Id = OFF_Id, CUR_Id = CUR_Id });
        }
        public Cyritia.Main.Model.Currency GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.Currency>("/EconomyCurrency/GetNew/", new CurrencyGetNewParameter() { OFF_Id = OFF_Id });
        }
        public bool SetActive(int OFF_Id, int CUR_Id, bool CUR_Active)
        {
            return _callerBase.RestCall<bool>("/EconomyCurrency/SetActive/", new CurrencySetActiveParameter() { OFF_Id = OFF_Id, CUR_Id = CUR_Id, CUR_Active = CUR_Active });
        }
        public bool CheckDelete(int OFF_Id, int CUR_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyCurrency/CheckDelete/", new CurrencyCheckDeleteParameter() { OFF_Id = OFF_Id, CUR_Id = CUR_Id });
        }
        public bool Delete(int OFF_Id, int CUR_Id)
        {
            return _callerBase.RestCall<bool>("/EconomyCurrency/Delete/", new CurrencyDeleteParameter() { OFF_Id = OFF_Id, CUR_Id = CUR_Id });
        }
        public bool ChangeOrder(int OFF_Id, int CUR_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/EconomyCurrency/ChangeOrder/", new CurrencyChangeOrderParameter() { OFF_Id = OFF_Id, CUR_Id = CUR_Id, Up = Up });
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/EconomyCurrency/ChangeOrderAlpha/", new CurrencyChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling });
        }
        /// <summary>
        /// No arithmetic happens here: the source and target ids, the date and the amount are sent
        /// as they are, and the decimal returned is exactly what RestCall yields. CurrencyDate is a
        /// NodaTime LocalDate, so it carries no time of day or time zone.
        /// </summary>
        public decimal ApplyExchange(int OFF_Id, int CUR_Id_From, int CUR_Id_To, LocalDate CurrencyDate, decimal ValueFrom)
        {
            return _callerBase.RestCall<decimal>("/EconomyCurrency/ApplyExchange/", new CurrencyApplyExchangeParameter() { OFF_Id = OFF_Id, CUR_Id_From = CUR_Id_From, CUR_Id_To = CUR_Id_To, CurrencyDate = CurrencyDate, ValueFrom = ValueFrom });
        }
        public List<Cyritia.Main.Model.Currency> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Cyritia.Main.Model.Currency>>("/EconomyCurrency/Search/", new CurrencySearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly });
        }
        public Cyritia.Main.Model.Currency GetSingle(int OFF_Id, int CUR_Id)
        {
            return _callerBase.RestCall<Cyritia.Main.Model.Currency>("/EconomyCurrency/GetSingle/", new CurrencyGetSingleParameter() { OFF_Id = OFF_Id, CUR_Id = CUR_Id });
        }
        public void Save(Cyritia.Main.Model.Currency mod)
        {
            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyCurrency/Save/", new CurrencySaveParameter() { mod = mod });
        }
        /// <summary>
        /// Sends a CurrencyRate model to its own route, so changing a currency and changing a rate
        /// take two separate calls, and neither one calls the other.
        /// </summary>
        public void SaveRate(Cyritia.Main.Model.CurrencyRate mod)
        {
            _callerBase.RestCall<Cyritia.Main.Api.Model.Models.NoResult>("/EconomyCurrency/SaveRate/", new CurrencySaveRateParameter() { mod = mod });
        }
    }
}
