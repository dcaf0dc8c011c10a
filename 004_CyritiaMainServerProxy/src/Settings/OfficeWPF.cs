/*
 * Forwards office record operations, all typed as Main.Model.Office, to server routes under
 * "/SettingsOfficeWPF/", each named after its method. Every method wraps its arguments in the
 * matching parameter object and passes it, with the route, to the shared caller. It returns the
 * result typed as the method's return type. Here OFF_Id also serves as the sole id for GetSingle,
 * while the other per-item calls use itemId.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class OfficeWPF : IEditorDataAccess, IOfficeWPF {
        private readonly ICallerBase _callerBase;
        public OfficeWPF(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public Main.Model.Office GetNew(int OFF_Id) {
            return _callerBase.RestCall<Main.Model.Office>("/SettingsOfficeWPF/GetNew/", new OfficeWPFGetNewParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// Search takes only OFF_Id and has no activeOnly flag, unlike the other Search methods in
        /// this set.
        /// </summary>
        public System.Collections.Generic.List<Main.Model.Office> Search(int OFF_Id) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.Office>>("/SettingsOfficeWPF/Search/", new OfficeWPFSearchParameter { OFF_Id = OFF_Id });
        }

        /// <summary>
        /// GetSingle selects the office with OFF_Id alone and takes no second id.
        /// </summary>
        public Main.Model.Office GetSingle(int OFF_Id) {
            return _callerBase.RestCall<Main.Model.Office>("/SettingsOfficeWPF/GetSingle/", new OfficeWPFGetSingleParameter { OFF_Id = OFF_Id });
        }

        public void Save(Main.Model.Office mod) {
            _callerBase.RestCall<NoResult>("/SettingsOfficeWPF/Save/", new OfficeWPFSaveParameter { mod = mod });
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling) {
            return _callerBase.RestCall<bool>("/SettingsOfficeWPF/ChangeOrderAlpha/", new OfficeWPFChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling });
        }

        public bool ChangeOrder(int OFF_Id, int itemId, bool up) {
            return _callerBase.RestCall<bool>("/SettingsOfficeWPF/ChangeOrder/", new OfficeWPFChangeOrderParameter { OFF_Id = OFF_Id, itemId = itemId, up = up });
        }

        public bool CheckDelete(int OFF_Id, int itemId) {
            return _callerBase.RestCall<bool>("/SettingsOfficeWPF/CheckDelete/", new OfficeWPFCheckDeleteParameter { OFF_Id = OFF_Id, itemId = itemId });
        }

        /// <summary>
        /// Delete does not itself call CheckDelete; the calling code decides whether to check
        /// first.
        /// </summary>
        public bool Delete(int OFF_Id, int itemId) {
            return _callerBase.RestCall<bool>("/SettingsOfficeWPF/Delete/", new OfficeWPFDeleteParameter { OFF_Id = OFF_Id, itemId = itemId });
        }

        /// <summary>
        /// itemId and active are sent as given.
        /// </summary>
        public bool SetActive(int OFF_Id, int itemId, bool active) {
            return _callerBase.RestCall<bool>("/SettingsOfficeWPF/SetActive/", new OfficeWPFSetActiveParameter { OFF_Id = OFF_Id, itemId = itemId, active = active });
        }
    }
}
