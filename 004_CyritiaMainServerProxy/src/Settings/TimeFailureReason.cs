/*
 * Forwards time failure reason operations to an injected caller, one fixed route under
 * /SettingsTimeFailureReason/ per method. Each method copies its arguments into a new parameter
 * object, calls RestCall typed to its return value and hands back the result; Save alone discards
 * it. Nothing but the caller is kept between calls. In this class only Save takes a model, so a
 * record from GetNew or GetSingle is sent back only by passing it to Save.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class TimeFailureReason : Model.IEditorDataAccess, ITimeFailureReason
    {
        /// <summary>
        /// Single shared dependency, set by the constructor and readonly afterwards.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public TimeFailureReason(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.TimeFailureReason GetNew(int OFF_Id)
        {
            // Sends only the office id; the returned model is passed on unchanged and not cached.
            TimeFailureReasonGetNewParameter param = new TimeFailureReasonGetNewParameter
                                                         {
                                                             OFF_Id = OFF_Id
                                                         };
            return _callerBase.RestCall<Model.TimeFailureReason>("/SettingsTimeFailureReason/GetNew/", param);
        }

        public bool SetActive(int OFF_Id, int TFR_Id, bool TFR_Active)
        {
            // TFR_Id and TFR_Active are copied under the same names; the empty () before the
            // initializer has no effect.
            TimeFailureReasonSetActiveParameter param = new TimeFailureReasonSetActiveParameter()
                                                            {
                                                                OFF_Id = OFF_Id,
                                                                TFR_Id = TFR_Id,
                                                                TFR_Active = TFR_Active
                                                            };
            return _callerBase.RestCall<bool>("/SettingsTimeFailureReason/SetActive/", param);
        }


        public bool CheckDelete(int OFF_Id, int TFR_Id)
        {
            // The bool from this route is returned unchanged; Delete does not call CheckDelete, so
            // a caller can run Delete without it.
            TimeFailureReasonCheckDeleteParameter param = new TimeFailureReasonCheckDeleteParameter
                                                              {
                                                                  OFF_Id = OFF_Id,
                                                                  TFR_Id = TFR_Id
                                                              };
            return _callerBase.RestCall<bool>("/SettingsTimeFailureReason/CheckDelete/", param);
        }

        public bool Delete(int OFF_Id, int TFR_Id)
        {
            TimeFailureReasonDeleteParameter param = new TimeFailureReasonDeleteParameter
                                                         {
                                                             OFF_Id = OFF_Id,
                                                             TFR_Id = TFR_Id
                                                         };
            // The $ on this route has no placeholders, so it is a fixed path like the others.
            return _callerBase.RestCall<bool>($"/SettingsTimeFailureReason/Delete/", param);
        }


        public bool ChangeOrder(int OFF_Id, int TFR_Id, bool Up)
        {
            // Capital Up here matches the property on TimeFailureReasonChangeOrderParameter; the
            // bool result is passed through.
            var param = new TimeFailureReasonChangeOrderParameter
                            {
                                OFF_Id = OFF_Id, 
                                TFR_Id = TFR_Id, 
                                Up = Up
                            };
            return _callerBase.RestCall<bool>($"/SettingsTimeFailureReason/ChangeOrder/", param);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // No record id is sent, only the office id and the falling flag.
            var param = new TimeFailureReasonChangeOrderAlphaParameter
                            {
                                OFF_Id = OFF_Id, 
                                falling = falling
                            };
            return _callerBase.RestCall<bool>("/SettingsTimeFailureReason/ChangeOrderAlpha/", param);
        }

        public List<Model.TimeFailureReason> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is forwarded as given; the list type comes from RestCall's type argument.
            var param  = new TimeFailureReasonSearchParameter
                             {
                                 OFF_Id = OFF_Id, 
                                 activeOnly = activeOnly
                             };
            return _callerBase.RestCall<List<Model.TimeFailureReason>>("/SettingsTimeFailureReason/Search/", param);
        }

        public Model.TimeFailureReason GetSingle(int OFF_Id, int TFR_Id)
        {
            // Both ids are copied by name; the model from the call is returned without a local
            // copy.
            TimeFailureReasonGetSingleParameter param = new TimeFailureReasonGetSingleParameter
                                                            {
                                                                OFF_Id = OFF_Id, 
                                                                TFR_Id = TFR_Id
                                                            };
            return _callerBase.RestCall<Model.TimeFailureReason>("/SettingsTimeFailureReason/GetSingle/", param);
        }

        public void Save(Model.TimeFailureReason mod)
        {
            var param = new TimeFailureReasonSaveParameter
                            {
                                mod = mod
                            };
             // Typed as NoResult and discarded, so Save returns nothing.
             _callerBase.RestCall<NoResult>("/SettingsTimeFailureReason/Save/", param);
        }
    }
}
