/*
 * Reads and saves DesignShipmentSetting records for an OFF_Id by forwarding calls through the
 * shared caller to routes under "/SettingsMobileAppDesign/".
 */
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class MobileAppDesign : IMobileAppDesign {
        private readonly ICallerBase _callerBase;
        public MobileAppDesign(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public System.Collections.Generic.List<DesignShipmentSetting> GetAll(int OFF_Id) {
            return _callerBase.RestCall<System.Collections.Generic.List<DesignShipmentSetting>>("/SettingsMobileAppDesign/GetAll/", new MobileAppDesignGetAllParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Returns the int that the caller yields for the save route, not NoResult as the
        /// editor-style Save methods do.
        /// </summary>
        public int Save(DesignShipmentSetting model) {
            return _callerBase.RestCall<int>("/SettingsMobileAppDesign/Save/", new MobileAppDesignSaveParameter { model = model });
        }
    }
}
