/*
 * Forwards internet order setting operations to server routes under
 * "/SettingsInternetOrderSetting/", each named after its method. Every method wraps its arguments
 * in the matching parameter object and passes it, with the route, to the shared caller. It returns
 * what that caller yields, typed as the method's return type. Besides the usual editor calls, it
 * offers SetDefault, which returns a list instead of a flag. Apart from the caller set in the
 * constructor, the class keeps no state, so results are never held between calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class InternetOrderSetting : IEditorDataAccess, IInternetOrderSetting {
        /// <summary>
        /// The one dependency of the class; every method in it calls RestCall on this object.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public InternetOrderSetting(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public Main.Model.InternetOrderSetting GetNew(int OFF_Id) {
            return _callerBase.RestCall<Main.Model.InternetOrderSetting>("/SettingsInternetOrderSetting/GetNew/", new InternetOrderSettingGetNewParameter {OFF_Id = OFF_Id});
        }

        /// <summary>
        /// Unlike the bool-returning changes, SetDefault returns the list of InternetOrderSetting
        /// objects that the caller yields for this route.
        /// </summary>
        public System.Collections.Generic.List<Main.Model.InternetOrderSetting> SetDefault(int OFF_Id, int IOS_Id) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.InternetOrderSetting>>("/SettingsInternetOrderSetting/SetDefault/", new InternetOrderSettingSetDefaultParameter {OFF_Id = OFF_Id, IOS_Id = IOS_Id});
        }

        public bool SetActive(int OFF_Id, int IOS_Id, bool IOS_Active) {
            return _callerBase.RestCall<bool>("/SettingsInternetOrderSetting/SetActive/", new InternetOrderSettingSetActiveParameter {OFF_Id = OFF_Id, IOS_Id = IOS_Id, IOS_Active = IOS_Active});
        }

        public bool CheckDelete(int OFF_Id, int IOS_Id) {
            return _callerBase.RestCall<bool>("/SettingsInternetOrderSetting/CheckDelete/", new InternetOrderSettingCheckDeleteParameter {OFF_Id = OFF_Id, IOS_Id = IOS_Id});
        }

        /// <summary>
        /// Delete does not run CheckDelete first; it is up to the calling code to call CheckDelete
        /// before Delete if it needs that check.
        /// </summary>
        public bool Delete(int OFF_Id, int IOS_Id) {
            return _callerBase.RestCall<bool>("/SettingsInternetOrderSetting/Delete/", new InternetOrderSettingDeleteParameter {OFF_Id = OFF_Id, IOS_Id = IOS_Id});
        }

        /// <summary>
        /// The id is passed as IOS_Id and the direction as Up, and both fields on the parameter
        /// object use these same names.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int IOS_Id, bool Up) {
            return _callerBase.RestCall<bool>("/SettingsInternetOrderSetting/ChangeOrder/", new InternetOrderSettingChangeOrderParameter {OFF_Id = OFF_Id, IOS_Id = IOS_Id, Up = Up});
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling) {
            return _callerBase.RestCall<bool>("/SettingsInternetOrderSetting/ChangeOrderAlpha/", new InternetOrderSettingChangeOrderAlphaParameter {OFF_Id = OFF_Id, falling = falling});
        }

        public System.Collections.Generic.List<Main.Model.InternetOrderSetting> Search(int OFF_Id, bool activeOnly) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.InternetOrderSetting>>("/SettingsInternetOrderSetting/Search/", new InternetOrderSettingSearchParameter {OFF_Id = OFF_Id, activeOnly = activeOnly});
        }

        public Main.Model.InternetOrderSetting GetSingle(int OFF_Id, int IOS_Id) {
            return _callerBase.RestCall<Main.Model.InternetOrderSetting>("/SettingsInternetOrderSetting/GetSingle/", new InternetOrderSettingGetSingleParameter {OFF_Id = OFF_Id, IOS_Id = IOS_Id});
        }

        /// <summary>
        /// NoResult is the type argument and the return value is dropped, so the outcome of the
        /// save is not reported here.
        /// </summary>
        public void Save(Main.Model.InternetOrderSetting mod) {
            _callerBase.RestCall<NoResult>("/SettingsInternetOrderSetting/Save/", new InternetOrderSettingSaveParameter {mod = mod});
        }
    }
}
