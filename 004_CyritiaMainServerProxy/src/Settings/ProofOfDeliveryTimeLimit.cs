/*
 * Provides the proof-of-delivery time limit operations as calls on the injected ICallerBase, with
 * literal routes under /SettingsProofOfDeliveryTimeLimit/. Each method fills its own parameter
 * type from its arguments, invokes RestCall, and returns the reply typed as declared. The model
 * type here is PodTimeLimit, so no Model. qualification is needed. The caller is the only state.
 */
using System.Collections.Generic;
using System.Net.Http.Json;
using System.Text.Json;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class ProofOfDeliveryTimeLimit : IEditorDataAccess, IProofOfDeliveryTimeLimit
    {
        /// <summary>
        /// Assigned once, and every method routes through it.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The argument is stored unchecked, and a null caller only fails when a method first uses
        /// it.
        /// </summary>
        public ProofOfDeliveryTimeLimit(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public PodTimeLimit GetNew(int OFF_Id)
        {
            ProofOfDeliveryTimeLimitGetNewParameter parm = new ProofOfDeliveryTimeLimitGetNewParameter() { OFF_Id = OFF_Id };
            // The new PodTimeLimit is whatever the reply contains, and nothing is kept locally.
            return _callerBase.RestCall<PodTimeLimit>("/SettingsProofOfDeliveryTimeLimit/GetNew/" + "", parm, null);
        }
        public List<PodType> SetDefault(int OFF_Id, int PTL_Id)
        {
            ProofOfDeliveryTimeLimitSetDefaultParameter parm = new ProofOfDeliveryTimeLimitSetDefaultParameter() { OFF_Id = OFF_Id, PTL_Id = PTL_Id };
            return _callerBase.RestCall<List<PodType>>("/SettingsProofOfDeliveryTimeLimit/SetDefault/" + "", parm, null);
        }
        public bool SetActive(int OFF_Id, int PTL_Id, bool PTL_Active)
        {
            ProofOfDeliveryTimeLimitSetActiveParameter parm = new ProofOfDeliveryTimeLimitSetActiveParameter() { OFF_Id = OFF_Id, PTL_Id = PTL_Id, PTL_Active = PTL_Active };
            // PTL_Active travels as given, so this one method covers both switching on and
            // switching off.
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryTimeLimit/SetActive/" + "", parm, null);
        }
        public bool CheckDelete(int OFF_Id, int PTL_Id)
        {
            ProofOfDeliveryTimeLimitCheckDeleteParameter parm = new ProofOfDeliveryTimeLimitCheckDeleteParameter() { OFF_Id = OFF_Id, PTL_Id = PTL_Id };
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryTimeLimit/CheckDelete/" + "", parm, null);
        }
        public bool Delete(int OFF_Id, int PTL_Id)
        {
            ProofOfDeliveryTimeLimitDeleteParameter parm = new ProofOfDeliveryTimeLimitDeleteParameter() { OFF_Id = OFF_Id, PTL_Id = PTL_Id };
            // Delete does not consult CheckDelete, so that order is the caller's responsibility.
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryTimeLimit/Delete/" + "", parm, null);
        }
        public bool ChangeOrder(int OFF_Id, int PTL_Id, bool Up)
        {
            ProofOfDeliveryTimeLimitChangeOrderParameter parm = new ProofOfDeliveryTimeLimitChangeOrderParameter() { OFF_Id = OFF_Id, PTL_Id = PTL_Id, Up = Up };
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryTimeLimit/ChangeOrder/" + "", parm, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            ProofOfDeliveryTimeLimitChangeOrderAlphaParameter parm = new ProofOfDeliveryTimeLimitChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling };
            // Sends OFF_Id and falling only, with no PTL_Id.
            return _callerBase.RestCall<bool>("/SettingsProofOfDeliveryTimeLimit/ChangeOrderAlpha/" + "", parm, null);
        }
        public List<PodTimeLimit> Search(int OFF_Id, bool activeOnly)
        {
            ProofOfDeliveryTimeLimitSearchParameter parm = new ProofOfDeliveryTimeLimitSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly };
            // activeOnly is only forwarded, and the list is returned as received.
            return _callerBase.RestCall<List<PodTimeLimit>>("/SettingsProofOfDeliveryTimeLimit/Search/" + "", parm, null);
        }
        public PodTimeLimit GetSingle(int OFF_Id, int PTL_Id)
        {
            ProofOfDeliveryTimeLimitGetSingleParameter parm = new ProofOfDeliveryTimeLimitGetSingleParameter() { OFF_Id = OFF_Id, PTL_Id = PTL_Id };
            return _callerBase.RestCall<PodTimeLimit>("/SettingsProofOfDeliveryTimeLimit/GetSingle/" + "", parm, null);
        }
        public void Save(PodTimeLimit mod)
        {
            ProofOfDeliveryTimeLimitSaveParameter parm = new ProofOfDeliveryTimeLimitSaveParameter() { mod = mod };
            // The NoResult reply is discarded, so there is no return value.
            _callerBase.RestCall<NoResult>("/SettingsProofOfDeliveryTimeLimit/Save/" + "", parm, null);
        }
    }
}
