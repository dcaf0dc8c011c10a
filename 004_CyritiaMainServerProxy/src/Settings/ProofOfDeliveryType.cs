/*
 * Exposes the PodType editing operations of IProofOfDeliveryType and IEditorDataAccess as calls
 * through a shared ICallerBase. Every method builds a new parameter object, copies its arguments
 * into it, and hands it to RestCall with a fixed route under /SettingsProofOfDeliveryType/, typed
 * to the method's return value. The class keeps no state between calls other than the injected
 * caller, so the methods can be called in any order. GetNew, Search, ChangeOrderAlpha and
 * GetAllForExcelExport identify their target only by OFF_Id, while the per-item methods also take
 * POT_Id.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class ProofOfDeliveryType : IEditorDataAccess, IProofOfDeliveryType
    {
        /// <summary>
        /// Set once by the constructor and read by every method; each result this class returns
        /// comes straight from this caller without being checked or changed.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public ProofOfDeliveryType(ICallerBase callerBase)
        {
            // The argument is stored without a null check, so a null caller is accepted here and
            // only fails, with a NullReferenceException, when the first method dereferences it.
            _callerBase = callerBase;
        }

        public PodType GetNew(int OFF_Id)
        {
            ProofOfDeliveryTypeGetNewParameter parameters = new ProofOfDeliveryTypeGetNewParameter();
            parameters.OFF_Id = OFF_Id;
            
            // Only OFF_Id is sent, so every field of the returned PodType comes from the call;
            // this class neither caches the object nor saves it until it is passed to Save.
            return _callerBase.RestCall<PodType>("/SettingsProofOfDeliveryType/GetNew/", parameters);
        }

        public List<PodType> SetDefault(int OFF_Id, int POT_Id)
        {
            ProofOfDeliveryTypeSetDefaultParameter parameters = new ProofOfDeliveryTypeSetDefaultParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.POT_Id = POT_Id;
            
            // Unlike SetActive, this returns a List<PodType> rather than a bool; for example,
            // SetDefault(2, 7) sends OFF_Id 2 and POT_Id 7 and returns whatever list RestCall
            // yields.
            return _callerBase.RestCall<List<PodType>>("/SettingsProofOfDeliveryType/SetDefault/", parameters);
        }

        public bool SetActive(int OFF_Id, int POT_Id, bool POT_Active)
        {
            ProofOfDeliveryTypeSetActiveParameter parameters = new ProofOfDeliveryTypeSetActiveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.POT_Id = POT_Id;
            parameters.POT_Active = POT_Active;
            
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryType/SetActive/", parameters);
        }

        public bool CheckDelete(int OFF_Id, int POT_Id)
        {
            ProofOfDeliveryTypeCheckDeleteParameter parameters = new ProofOfDeliveryTypeCheckDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.POT_Id = POT_Id;
            
            // CheckDelete and Delete send the same two ids to different routes, and Delete never
            // calls CheckDelete itself, so any check before deleting is left to the code that
            // calls this class.
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryType/CheckDelete/", parameters);
        }

        public bool Delete(int OFF_Id, int POT_Id)
        {
            ProofOfDeliveryTypeDeleteParameter parameters = new ProofOfDeliveryTypeDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.POT_Id = POT_Id;
            
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryType/Delete/", parameters);
        }

        public bool ChangeOrder(int OFF_Id, int POT_Id, bool Up)
        {
            ProofOfDeliveryTypeChangeOrderParameter parameters = new ProofOfDeliveryTypeChangeOrderParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.POT_Id = POT_Id;
            parameters.Up = Up;
            
            // Up is forwarded as given; nothing here checks whether the item is already first or
            // last in its order.
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryType/ChangeOrder/", parameters);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            ProofOfDeliveryTypeChangeOrderAlphaParameter parameters = new ProofOfDeliveryTypeChangeOrderAlphaParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.falling = falling;
            
            // No POT_Id is sent, so this call addresses everything under the given OFF_Id, with
            // falling as its only other value.
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryType/ChangeOrderAlpha/", parameters);
        }

        public List<PodType> Search(int OFF_Id, bool activeOnly)
        {
            ProofOfDeliveryTypeSearchParameter parameters = new ProofOfDeliveryTypeSearchParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.activeOnly = activeOnly;
            
            // The flag is sent whether it is true or false; for example, Search(3, false) passes
            // OFF_Id 3 with activeOnly false rather than leaving it out.
            return _callerBase.RestCall<List<PodType>>("/SettingsProofOfDeliveryType/Search/", parameters);
        }

        public PodType GetSingle(int OFF_Id, int POT_Id)
        {
            ProofOfDeliveryTypeGetSingleParameter parameters = new ProofOfDeliveryTypeGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.POT_Id = POT_Id;
            
            return _callerBase.RestCall<PodType>("/SettingsProofOfDeliveryType/GetSingle/", parameters);
        }

        public void Save(PodType mod)
        {
            ProofOfDeliveryTypeSaveParameter parameters = new ProofOfDeliveryTypeSaveParameter();
            parameters.mod = mod;
            
            // RestCall is typed to NoResult and its return value is dropped, so Save reports
            // nothing back; the PodType reference is placed in the parameter object as is.
            _callerBase.RestCall<NoResult>("/SettingsProofOfDeliveryType/Save/", parameters);
        }

        public System.Data.DataSet GetAllForExcelExport(int OFF_Id)
        {
            ProofOfDeliveryTypeGetAllForExcelExportParameter parameters = new ProofOfDeliveryTypeGetAllForExcelExportParameter();
            parameters.OFF_Id = OFF_Id;
            
            // DataSet is written fully qualified because System.Data is not imported by this file.
            return _callerBase.RestCall<System.Data.DataSet>("/SettingsProofOfDeliveryType/GetAllForExcelExport/", parameters);
        }
    }
}
