/*
 * Forwards home delivery setting operations to server routes under
 * "/SettingsHomeDeliverySetting/", one route per method with the same name. Each method packs its
 * arguments into a matching parameter object and hands that object, along with the route string,
 * to the shared caller. It returns the caller's result typed as the method's return type. The only
 * state is the caller given to the constructor, so nothing is cached here and every read or change
 * goes through that caller.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class HomeDeliverySetting : IEditorDataAccess, IHomeDeliverySetting {
        /// <summary>
        /// The one dependency of the class; all methods route through it, so how and where each
        /// call ends up is decided by this object.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public HomeDeliverySetting(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public Main.Model.HomeDeliverySetting GetNew(int OFF_Id) {
            return _callerBase.RestCall<Main.Model.HomeDeliverySetting>("/SettingsHomeDeliverySetting/GetNew/", new HomeDeliverySettingGetNewParameter {OFF_Id = OFF_Id});
        }

        public bool SetActive(int OFF_Id, int HSE_Id, bool HSE_Active) {
            return _callerBase.RestCall<bool>("/SettingsHomeDeliverySetting/SetActive/", new HomeDeliverySettingSetActiveParameter {OFF_Id = OFF_Id, HSE_Id = HSE_Id, HSE_Active = HSE_Active});
        }

        /// <summary>
        /// Delete does not call CheckDelete itself, so any check before deleting is up to the code
        /// that uses these two methods.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int HSE_Id) {
            return _callerBase.RestCall<bool>("/SettingsHomeDeliverySetting/CheckDelete/", new HomeDeliverySettingCheckDeleteParameter {OFF_Id = OFF_Id, HSE_Id = HSE_Id});
        }

        public bool Delete(int OFF_Id, int HSE_Id) {
            return _callerBase.RestCall<bool>("/SettingsHomeDeliverySetting/Delete/", new HomeDeliverySettingDeleteParameter {OFF_Id = OFF_Id, HSE_Id = HSE_Id});
        }

        public System.Collections.Generic.List<Main.Model.HomeDeliverySetting> Search(int OFF_Id, bool activeOnly) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.HomeDeliverySetting>>("/SettingsHomeDeliverySetting/Search/", new HomeDeliverySettingSearchParameter {OFF_Id = OFF_Id, activeOnly = activeOnly});
        }

        public Main.Model.HomeDeliverySetting GetSingle(int OFF_Id, int HSE_Id) {
            return _callerBase.RestCall<Main.Model.HomeDeliverySetting>("/SettingsHomeDeliverySetting/GetSingle/", new HomeDeliverySettingGetSingleParameter {OFF_Id = OFF_Id, HSE_Id = HSE_Id});
        }

        /// <summary>
        /// NoResult is passed as the type argument and the value returned by the call is dropped,
        /// so Save gives nothing back to its caller.
        /// </summary>
        public void Save(Main.Model.HomeDeliverySetting mod) {
            _callerBase.RestCall<NoResult>("/SettingsHomeDeliverySetting/Save/", new HomeDeliverySettingSaveParameter {mod = mod});
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling) {
            return _callerBase.RestCall<bool>("/SettingsHomeDeliverySetting/ChangeOrderAlpha/", new HomeDeliverySettingChangeOrderAlphaParameter {OFF_Id = OFF_Id, falling = falling});
        }

        /// <summary>
        /// itemId and up are copied into the parameter object as given; no check on the item or the
        /// direction is made on this side.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int itemId, bool up) {
            return _callerBase.RestCall<bool>("/SettingsHomeDeliverySetting/ChangeOrder/", new HomeDeliverySettingChangeOrderParameter {OFF_Id = OFF_Id, itemId = itemId, up = up});
        }
    }
}
