/*
 * Forwards mobile device type operations to server routes under "/SettingsMobileDeviceType/", each
 * named after its method. Every method builds the matching parameter object from its arguments and
 * hands it, with the route, to the shared caller. It returns the result typed as the method's
 * return type. The class holds only the caller passed to the constructor, so no results are kept
 * between calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class MobileDeviceType : IEditorDataAccess, IMobileDeviceType {
        /// <summary>
        /// The one dependency of the class; every method routes through RestCall on it.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public MobileDeviceType(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public Main.Model.MobileDeviceType GetNew(int OFF_Id) {
            return _callerBase.RestCall<Main.Model.MobileDeviceType>("/SettingsMobileDeviceType/GetNew/", new MobileDeviceTypeGetNewParameter {OFF_Id = OFF_Id});
        }

        /// <summary>
        /// The flag is named MOT_Enabled but is sent to the SetActive route, under the same field
        /// name in the parameter object.
        /// </summary>
        public bool SetActive(int OFF_Id, int MOT_Id, bool MOT_Enabled) {
            return _callerBase.RestCall<bool>("/SettingsMobileDeviceType/SetActive/", new MobileDeviceTypeSetActiveParameter {OFF_Id = OFF_Id, MOT_Id = MOT_Id, MOT_Enabled = MOT_Enabled});
        }

        public bool CheckDelete(int OFF_Id, int MOT_Id) {
            return _callerBase.RestCall<bool>("/SettingsMobileDeviceType/CheckDelete/", new MobileDeviceTypeCheckDeleteParameter {OFF_Id = OFF_Id, MOT_Id = MOT_Id});
        }

        /// <summary>
        /// Delete does not call CheckDelete itself; the calling code decides whether to check
        /// before deleting.
        /// </summary>
        public bool Delete(int OFF_Id, int MOT_Id) {
            return _callerBase.RestCall<bool>("/SettingsMobileDeviceType/Delete/", new MobileDeviceTypeDeleteParameter {OFF_Id = OFF_Id, MOT_Id = MOT_Id});
        }

        public bool ChangeOrder(int OFF_Id, int MOT_Id, bool Up) {
            return _callerBase.RestCall<bool>("/SettingsMobileDeviceType/ChangeOrder/", new MobileDeviceTypeChangeOrderParameter {OFF_Id = OFF_Id, MOT_Id = MOT_Id, Up = Up});
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling) {
            return _callerBase.RestCall<bool>("/SettingsMobileDeviceType/ChangeOrderAlpha/", new MobileDeviceTypeChangeOrderAlphaParameter {OFF_Id = OFF_Id, falling = falling});
        }

        public System.Collections.Generic.List<Main.Model.MobileDeviceType> Search(int OFF_Id, bool activeOnly) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.MobileDeviceType>>("/SettingsMobileDeviceType/Search/", new MobileDeviceTypeSearchParameter {OFF_Id = OFF_Id, activeOnly = activeOnly});
        }

        public Main.Model.MobileDeviceType GetSingle(int OFF_Id, int MOT_Id) {
            return _callerBase.RestCall<Main.Model.MobileDeviceType>("/SettingsMobileDeviceType/GetSingle/", new MobileDeviceTypeGetSingleParameter {OFF_Id = OFF_Id, MOT_Id = MOT_Id});
        }

        /// <summary>
        /// NoResult is the type argument and the return value is dropped, so Save reports nothing
        /// back.
        /// </summary>
        public void Save(Main.Model.MobileDeviceType mod) {
            _callerBase.RestCall<NoResult>("/SettingsMobileDeviceType/Save/", new MobileDeviceTypeSaveParameter {mod = mod});
        }
    }
}
