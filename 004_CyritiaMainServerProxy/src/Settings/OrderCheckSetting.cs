/*
 * Forwards order check setting operations to server routes under "/SettingsOrderCheckSetting/",
 * each named after its method. Every method packs its arguments into the matching parameter object
 * and hands it, with the route, to the shared caller. It returns what the caller yields, typed as
 * the method's return type. Beyond the editor calls, it offers SetDefault, which returns a list, a
 * Search that also takes OCY_Id, and SaveColumnOld, which sends six int values.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class OrderCheckSetting : IEditorDataAccess, IOrderCheckSetting {
        private readonly ICallerBase _callerBase;
        public OrderCheckSetting(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public Main.Model.OrderCheckSetting GetNew(int OFF_Id) {
            return _callerBase.RestCall<Main.Model.OrderCheckSetting>("/SettingsOrderCheckSetting/GetNew/", new OrderCheckSettingGetNewParameter {OFF_Id = OFF_Id});
        }

        /// <summary>
        /// SetDefault returns the list of OrderCheckSetting objects that the caller yields for this
        /// route, not a bool.
        /// </summary>
        public System.Collections.Generic.List<Main.Model.OrderCheckSetting> SetDefault(int OFF_Id, int OCS_Id) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.OrderCheckSetting>>("/SettingsOrderCheckSetting/SetDefault/", new OrderCheckSettingSetDefaultParameter {OFF_Id = OFF_Id, OCS_Id = OCS_Id});
        }

        public bool SetActive(int OFF_Id, int OCS_Id, bool OCS_Active) {
            return _callerBase.RestCall<bool>("/SettingsOrderCheckSetting/SetActive/", new OrderCheckSettingSetActiveParameter {OFF_Id = OFF_Id, OCS_Id = OCS_Id, OCS_Active = OCS_Active});
        }

        public bool CheckDelete(int OFF_Id, int OCS_Id) {
            return _callerBase.RestCall<bool>("/SettingsOrderCheckSetting/CheckDelete/", new OrderCheckSettingCheckDeleteParameter {OFF_Id = OFF_Id, OCS_Id = OCS_Id});
        }

        /// <summary>
        /// Delete does not call CheckDelete itself; running that check first is left to the calling
        /// code.
        /// </summary>
        public bool Delete(int OFF_Id, int OCS_Id) {
            return _callerBase.RestCall<bool>("/SettingsOrderCheckSetting/Delete/", new OrderCheckSettingDeleteParameter {OFF_Id = OFF_Id, OCS_Id = OCS_Id});
        }

        public bool ChangeOrder(int OFF_Id, int OCS_Id, bool Up) {
            return _callerBase.RestCall<bool>("/SettingsOrderCheckSetting/ChangeOrder/", new OrderCheckSettingChangeOrderParameter {OFF_Id = OFF_Id, OCS_Id = OCS_Id, Up = Up});
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling) {
            return _callerBase.RestCall<bool>("/SettingsOrderCheckSetting/ChangeOrderAlpha/", new OrderCheckSettingChangeOrderAlphaParameter {OFF_Id = OFF_Id, falling = falling});
        }

        /// <summary>
        /// OCY_Id is placed in the search parameter next to OFF_Id and activeOnly, so this Search
        /// takes one more argument than the other Search methods.
        /// </summary>
        public System.Collections.Generic.List<Main.Model.OrderCheckSetting> Search(int OFF_Id, int OCY_Id, bool activeOnly) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.OrderCheckSetting>>("/SettingsOrderCheckSetting/Search/", new OrderCheckSettingSearchParameter {OFF_Id = OFF_Id, OCY_Id = OCY_Id, activeOnly = activeOnly});
        }

        public Main.Model.OrderCheckSetting GetSingle(int OFF_Id, int OCS_Id) {
            return _callerBase.RestCall<Main.Model.OrderCheckSetting>("/SettingsOrderCheckSetting/GetSingle/", new OrderCheckSettingGetSingleParameter {OFF_Id = OFF_Id, OCS_Id = OCS_Id});
        }

        public void Save(Main.Model.OrderCheckSetting mod) {
            _callerBase.RestCall<NoResult>("/SettingsOrderCheckSetting/Save/", new OrderCheckSettingSaveParameter {mod = mod});
        }

        /// <summary>
        /// All six int arguments, from OFF_Id to OCO_Width, are copied into the parameter object
        /// under the same names. The int that the caller yields for the route is returned
        /// unchanged.
        /// </summary>
        public int SaveColumnOld(int OFF_Id, int OCO_Id, int OCO_OCC_Id, int OCO_OCS_Id, int OCO_Order, int OCO_Width) {
            return _callerBase.RestCall<int>("/SettingsOrderCheckSetting/SaveColumnOld/", new OrderCheckSettingSaveColumnOldParameter {OFF_Id = OFF_Id, OCO_Id = OCO_Id, OCO_OCC_Id = OCO_OCC_Id, OCO_OCS_Id = OCO_OCS_Id, OCO_Order = OCO_Order, OCO_Width = OCO_Width});
        }
    }
}
