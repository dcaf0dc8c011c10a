/*
 * Forwards OCR number type operations to server routes under "/SettingsOCRNumberType/", each named
 * after its method. Every method puts its arguments into the matching parameter object and hands
 * that object, with the route, to the shared caller. It returns what the caller yields, typed as
 * the method's return type. The constructor's caller is the only state, so nothing is cached here.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings {
    public class OCRNumberType : IEditorDataAccess, IOCRNumberType {
        private readonly ICallerBase _callerBase;
        public OCRNumberType(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public Main.Model.OCRNumberType GetNew(int OFF_Id) {
            return _callerBase.RestCall<Main.Model.OCRNumberType>("/SettingsOCRNumberType/GetNew/", new OCRNumberTypeGetNewParameter {OFF_Id = OFF_Id});
        }

        public System.Collections.Generic.List<Main.Model.OCRNumberType> Search(int OFF_Id, bool activeOnly) {
            return _callerBase.RestCall<System.Collections.Generic.List<Main.Model.OCRNumberType>>("/SettingsOCRNumberType/Search/", new OCRNumberTypeSearchParameter {OFF_Id = OFF_Id, activeOnly = activeOnly});
        }

        /// <summary>
        /// The flag here is named isActive and goes into the parameter object under that same name.
        /// </summary>
        public bool SetActive(int OFF_Id, int OCR_Id, bool isActive) {
            return _callerBase.RestCall<bool>("/SettingsOCRNumberType/SetActive/", new OCRNumberTypeSetActiveParameter {OFF_Id = OFF_Id, OCR_Id = OCR_Id, isActive = isActive});
        }

        public Main.Model.OCRNumberType GetSingle(int OFF_Id, int OCR_Id) {
            return _callerBase.RestCall<Main.Model.OCRNumberType>("/SettingsOCRNumberType/GetSingle/", new OCRNumberTypeGetSingleParameter {OFF_Id = OFF_Id, OCR_Id = OCR_Id});
        }

        /// <summary>
        /// NoResult is the type argument and the return value is discarded, so the save result is
        /// not passed back.
        /// </summary>
        public void Save(Main.Model.OCRNumberType mod) {
            _callerBase.RestCall<NoResult>("/SettingsOCRNumberType/Save/", new OCRNumberTypeSaveParameter {mod = mod});
        }

        public bool CheckDelete(int OFF_Id, int OCR_Id) {
            return _callerBase.RestCall<bool>("/SettingsOCRNumberType/CheckDelete/", new OCRNumberTypeCheckDeleteParameter {OFF_Id = OFF_Id, OCR_Id = OCR_Id});
        }

        /// <summary>
        /// Delete does not call CheckDelete first; running that check before deleting is left to
        /// the calling code.
        /// </summary>
        public bool Delete(int OFF_Id, int OCR_Id) {
            return _callerBase.RestCall<bool>("/SettingsOCRNumberType/Delete/", new OCRNumberTypeDeleteParameter {OFF_Id = OFF_Id, OCR_Id = OCR_Id});
        }

        public bool ChangeOrder(int OFF_Id, int OCR_Id, bool Up) {
            return _callerBase.RestCall<bool>("/SettingsOCRNumberType/ChangeOrder/", new OCRNumberTypeChangeOrderParameter {OFF_Id = OFF_Id, OCR_Id = OCR_Id, Up = Up});
        }

        /// <summary>
        /// falling is passed through unchanged; no sorting takes place on this side.
        /// </summary>
        public bool ChangeOrderAlpha(int OFF_Id, bool falling) {
            return _callerBase.RestCall<bool>("/SettingsOCRNumberType/ChangeOrderAlpha/", new OCRNumberTypeChangeOrderAlphaParameter {OFF_Id = OFF_Id, falling = falling});
        }
    }
}
