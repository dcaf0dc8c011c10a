/*
 * Forwards order combination type operations to server routes under
 * "/SettingsOrderCombinationType/", each named after its method. Every method wraps its arguments
 * in the matching parameter object and passes it, with the route, to the shared caller. It returns
 * the result typed as the method's return type. Besides the usual editor calls, SetDefault returns
 * a list rather than a flag. The caller set in the constructor is the only state, so no result is
 * kept between calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class OrderCombinationType : IEditorDataAccess, IOrderCombinationType {
        private readonly ICallerBase _callerBase;
        public OrderCombinationType(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public Main.Model.OrderCombinationType GetNew(int OFF_Id) {
            return _callerBase.RestCall<Main.Model.OrderCombinationType>("/SettingsOrderCombinationType/GetNew/", new OrderCombinationTypeGetNewParameter {OFF_Id = OFF_Id});
        }

        /// <summary>
        /// SetDefault returns the list of OrderCombinationType objects that the caller yields for
        /// this route, not a bool.
        /// </summary>
        public System.Collections.Generic.List<Main.Model.OrderCombinationType> SetDefault(int OFF_Id, int OCT_Id) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.OrderCombinationType>>("/SettingsOrderCombinationType/SetDefault/", new OrderCombinationTypeSetDefaultParameter {OFF_Id = OFF_Id, OCT_Id = OCT_Id});
        }

        public bool SetActive(int OFF_Id, int OCT_Id, bool OCT_Active) {
            return _callerBase.RestCall<bool>("/SettingsOrderCombinationType/SetActive/", new OrderCombinationTypeSetActiveParameter {OFF_Id = OFF_Id, OCT_Id = OCT_Id, OCT_Active = OCT_Active});
        }

        public bool CheckDelete(int OFF_Id, int OCT_Id) {
            return _callerBase.RestCall<bool>("/SettingsOrderCombinationType/CheckDelete/", new OrderCombinationTypeCheckDeleteParameter {OFF_Id = OFF_Id, OCT_Id = OCT_Id});
        }

        /// <summary>
        /// Delete does not call CheckDelete itself; the calling code must call CheckDelete first if
        /// it needs that check.
        /// </summary>
        public bool Delete(int OFF_Id, int OCT_Id) {
            return _callerBase.RestCall<bool>("/SettingsOrderCombinationType/Delete/", new OrderCombinationTypeDeleteParameter {OFF_Id = OFF_Id, OCT_Id = OCT_Id});
        }

        /// <summary>
        /// OCT_Id and Up are copied into the parameter object as given, with no check on the item
        /// or direction on this side.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int OCT_Id, bool Up) {
            return _callerBase.RestCall<bool>("/SettingsOrderCombinationType/ChangeOrder/", new OrderCombinationTypeChangeOrderParameter {OFF_Id = OFF_Id, OCT_Id = OCT_Id, Up = Up});
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling) {
            return _callerBase.RestCall<bool>("/SettingsOrderCombinationType/ChangeOrderAlpha/", new OrderCombinationTypeChangeOrderAlphaParameter {OFF_Id = OFF_Id, falling = falling});
        }

        public System.Collections.Generic.List<Main.Model.OrderCombinationType> Search(int OFF_Id, bool activeOnly) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.OrderCombinationType>>("/SettingsOrderCombinationType/Search/", new OrderCombinationTypeSearchParameter {OFF_Id = OFF_Id, activeOnly = activeOnly});
        }

        public Main.Model.OrderCombinationType GetSingle(int OFF_Id, int OCT_Id) {
            return _callerBase.RestCall<Main.Model.OrderCombinationType>("/SettingsOrderCombinationType/GetSingle/", new OrderCombinationTypeGetSingleParameter {OFF_Id = OFF_Id, OCT_Id = OCT_Id});
        }

        /// <summary>
        /// NoResult is the type argument and the return value is dropped, so Save reports nothing
        /// back to its caller.
        /// </summary>
        public void Save(Main.Model.OrderCombinationType mod) {
            _callerBase.RestCall<NoResult>("/SettingsOrderCombinationType/Save/", new OrderCombinationTypeSaveParameter {mod = mod});
        }
    }
}
