/*
 * Forwards trip status operations to an injected caller, one fixed route under
 * /SettingsTripStatus/ per method. Each method copies its arguments into a fresh parameter object
 * and returns what RestCall yields for the requested type, except Save, which discards it. Of the
 * methods that take a record id, SetDefault alone returns a list of models rather than a bool or a
 * single model. A caller therefore receives records straight from that call.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class TripStatus : Model.IEditorDataAccess, ITripStatus
    {
        /// <summary>
        /// Set once by the constructor and used by every method; nothing else is stored.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public TripStatus(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.TripStatus GetNew(int OFF_Id)
        {
            TripStatusGetNewParameter param = new TripStatusGetNewParameter
                                                  {
                                                      OFF_Id = OFF_Id
                                                  };
            return _callerBase.RestCall<Model.TripStatus>("/SettingsTripStatus/GetNew/", param);
        }

         public List<Model.TripStatus> SetDefault(int OFF_Id, int TST_Id)
         {
             // Sends the office id and TST_Id and returns the whole List<Model.TripStatus> the
             // call yields, not a flag.
             var param = new TripStatusSetDefaultParameter
                             {
                                 OFF_Id = OFF_Id, 
                                 TST_Id = TST_Id
                             };
             return _callerBase.RestCall<List<Model.TripStatus>>("/SettingsTripStatus/SetDefault/", param);
         }

         public bool SetActive(int OFF_Id, int TST_Id, bool TST_Active)
        {
            // The () before the initializer is optional and changes nothing; TST_Active is copied
            // under its own name.
            TripStatusSetActiveParameter param = new TripStatusSetActiveParameter()
                                                     {
                                                         OFF_Id = OFF_Id,
                                                         TST_Id = TST_Id,
                                                         TST_Active = TST_Active
                                                     };
            return _callerBase.RestCall<bool>("/SettingsTripStatus/SetActive/", param);
        }


        public bool CheckDelete(int OFF_Id, int TST_Id)
        {
            // Returns the route's bool unchanged; Delete below does not call this first.
            var param = new TripStatusCheckDeleteParameter
                            {
                                OFF_Id = OFF_Id, 
                                TST_Id = TST_Id
                            };
            return _callerBase.RestCall<bool>("/SettingsTripStatus/CheckDelete/", param);
        }

        public bool Delete(int OFF_Id, int TST_Id)
        {
            // Same two ids as CheckDelete, sent to the Delete route; the bool is passed through.
            var param = new TripStatusDeleteParameter
                            {
                                OFF_Id = OFF_Id, 
                                TST_Id = TST_Id
                            };
            return _callerBase.RestCall<bool>("/SettingsTripStatus/Delete/", param);
        }


        public bool ChangeOrder(int OFF_Id, int TST_Id, bool Up)
        {
            // Capital Up matches the property on TripStatusChangeOrderParameter; the bool result
            // is passed through.
            TripStatusChangeOrderParameter param = new TripStatusChangeOrderParameter()
                                                       {
                                                           OFF_Id = OFF_Id,
                                                           TST_Id = TST_Id,
                                                           Up = Up
                                                       };
            return _callerBase.RestCall<bool>("/SettingsTripStatus/ChangeOrder/", param);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            // No record id is sent, only the office id and the falling flag.
            var param = new TripStatusChangeOrderAlphaParameter
                            {
                                OFF_Id = OFF_Id, 
                                falling = falling
                            };
            return _callerBase.RestCall<bool>("/SettingsTripStatus/ChangeOrderAlpha/", param);
        }

        public List<Model.TripStatus> Search(int OFF_Id, bool activeOnly)
        {
            // activeOnly is forwarded as given; the list comes back typed by RestCall's type
            // argument.
            TripStatusSearchParameter param = new TripStatusSearchParameter()
                                                  {
                                                      OFF_Id = OFF_Id,
                                                      activeOnly = activeOnly
                                                  };
            return _callerBase.RestCall<List<Model.TripStatus>>("/SettingsTripStatus/Search/", param);
        }

        public Model.TripStatus GetSingle(int OFF_Id, int TST_Id)
        {
            TripStatusGetSingleParameter param = new TripStatusGetSingleParameter
                                                     {
                                                         OFF_Id = OFF_Id,
                                                         TST_Id = TST_Id
                                                     };
            return _callerBase.RestCall<Model.TripStatus>("/SettingsTripStatus/GetSingle/", param);
        }

        public void Save(Model.TripStatus mod)
        {
            var param = new TripStatusSaveParameter
                            {
                                mod = mod
                            };
            // The NoResult result is discarded, so Save returns nothing.
            _callerBase.RestCall<NoResult>("/SettingsTripStatus/Save/", param);
        }
    }
}
