/*
 * Forwards address setting operations to a caller. Each public method copies its arguments into a
 * matching parameter object and hands it to the injected ICallerBase, together with a route of the
 * form /SettingsAddressSetting/<method>/ and a null third argument. It returns whatever that call
 * yields, typed by the generic argument. The class keeps no state besides that caller, so the
 * methods are independent and may be called in any order.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class AddressSetting:IEditorDataAccess, IAddressSetting
    {
        /// <summary>
        /// The only dependency and the only state. Every method goes through it, so an instance is
        /// usable only after the constructor has set it.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public AddressSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.AddressSetting GetNew( int OFF_Id)
        {
            // The route string selects the operation, and the parameter type must match it. For
            // example, GetNew(5) sends a parameter whose OFF_Id is 5 to
            // /SettingsAddressSetting/GetNew/.
            return _callerBase.RestCall<Model.AddressSetting>("/SettingsAddressSetting/GetNew/", new AddressSettingGetNewParameter() {OFF_Id=OFF_Id},null);
        }
        public List<Model.AddressSetting> SetDefault( int OFF_Id, int ADS_Id)
        {
            // Unlike the bool-returning calls, this one hands back a list of address settings,
            // typed by the generic argument.
            return _callerBase.RestCall<System.Collections.Generic.List<Model.AddressSetting>>("/SettingsAddressSetting/SetDefault/", new AddressSettingSetDefaultParameter() {OFF_Id=OFF_Id, ADS_Id=ADS_Id},null);
        }
        public bool SetActive( int OFF_Id, int ADS_Id, bool ADS_Active)
        {
            return _callerBase.RestCall<bool>("/SettingsAddressSetting/SetActive/", new AddressSettingSetActiveParameter() {OFF_Id=OFF_Id, ADS_Id=ADS_Id, ADS_Active=ADS_Active},null);
        }
        public bool CheckDelete( int OFF_Id, int ADS_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsAddressSetting/CheckDelete/", new AddressSettingCheckDeleteParameter() {OFF_Id=OFF_Id, ADS_Id=ADS_Id},null);
        }
        public bool Delete( int OFF_Id, int ADS_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsAddressSetting/Delete/", new AddressSettingDeleteParameter() {OFF_Id=OFF_Id, ADS_Id=ADS_Id},null);
        }
        public bool ChangeOrder( int OFF_Id, int ADS_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/SettingsAddressSetting/ChangeOrder/", new AddressSettingChangeOrderParameter() {OFF_Id=OFF_Id, ADS_Id=ADS_Id, Up=Up},null);
        }
        public bool ChangeOrderAlpha( int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/SettingsAddressSetting/ChangeOrderAlpha/", new AddressSettingChangeOrderAlphaParameter() {OFF_Id=OFF_Id, falling=falling},null);
        }
        public List<Model.AddressSetting> Search( int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<System.Collections.Generic.List<Model.AddressSetting>>("/SettingsAddressSetting/Search/", new AddressSettingSearchParameter() {OFF_Id=OFF_Id, activeOnly=activeOnly},null);
        }
        public Model.AddressSetting GetSingle( int OFF_Id, int ADS_Id)
        {
            return _callerBase.RestCall<Model.AddressSetting>("/SettingsAddressSetting/GetSingle/", new AddressSettingGetSingleParameter() {OFF_Id=OFF_Id, ADS_Id=ADS_Id},null);
        }
        public List<Model.AddressSettingRow> GetRows( int OFF_Id, int ADS_Id)
        {
            return _callerBase.RestCall<System.Collections.Generic.List<Model.AddressSettingRow>>("/SettingsAddressSetting/GetRows/", new AddressSettingGetRowsParameter() {OFF_Id=OFF_Id, ADS_Id=ADS_Id},null);
        }
        public void Save(Model.AddressSetting mod)
        {
            // NoResult is the generic argument, so the returned value is discarded and callers get
            // nothing back.
            _callerBase.RestCall<NoResult>("/SettingsAddressSetting/Save/", new AddressSettingSaveParameter() {mod=mod},null);
        }
        public void SaveRows(IList<Model.AddressSettingRow> models, int ADS_Id)
        {
            // The whole list goes in one parameter object together with ADS_Id, so all rows are
            // sent in a single call rather than one call per row.
            _callerBase.RestCall<NoResult>("/SettingsAddressSetting/SaveRows/", new AddressSettingSaveRowsParameter() {models=models, ADS_Id=ADS_Id},null);
        }
    }
}
