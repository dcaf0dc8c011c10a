/*
 * Forwards listing, saving and deleting of MobileDataSetting records to routes under
 * "/SettingsMobileDataSetting/". Each call goes through the shared caller with a matching
 * parameter object.
 */
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class MobileDataSetting : IMobileDataSetting {
        private readonly ICallerBase _callerBase;
        public MobileDataSetting(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public System.Collections.Generic.List<Main.Model.MobileDataSetting> GetAll(int OFF_Id) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.MobileDataSetting>>("/SettingsMobileDataSetting/GetAll/", new MobileDataSettingGetAllParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the int that the caller yields for the save route.
        /// </summary>
        public int Save(Main.Model.MobileDataSetting model) {
            return _callerBase.RestCall<int>("/SettingsMobileDataSetting/Save/", new MobileDataSettingSaveParameter { model = model });
        }

        /// <summary>
        /// Delete sends the whole model rather than an id pair, so the parameter carries the object
        /// that is passed in.
        /// </summary>
        public bool Delete(Main.Model.MobileDataSetting model) {
            return _callerBase.RestCall<bool>("/SettingsMobileDataSetting/Delete/", new MobileDataSettingDeleteParameter {model = model });
        }
    }
}
