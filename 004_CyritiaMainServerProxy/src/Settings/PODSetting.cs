/*
 * Exposes the PodSetting operations through the injected ICallerBase, with one route per method
 * under the literal prefix /SettingsPODSetting/. Each method packs its arguments into its own
 * parameter type, calls RestCall, and returns the reply typed as its result, or drops it in the
 * case of Save. The caller is the only shared state, so methods may be called in any order and
 * hold no data between calls.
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
    public class PODSetting : IEditorDataAccess, IPODSetting
    {
        /// <summary>
        /// This is the only dependency, and it is fixed for the lifetime of the instance.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The value is stored as given, so a null caller only shows up as a NullReferenceException
        /// once a method runs.
        /// </summary>
        public PODSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public PodSetting GetNew(int OFF_Id)
        {
            PODSettingGetNewParameter parm = new PODSettingGetNewParameter() { OFF_Id = OFF_Id };
            // The PodSetting comes straight from the reply, and nothing is cached, so each call
            // asks again.
            return _callerBase.RestCall<PodSetting>("/SettingsPODSetting/GetNew/" + "", parm, null);
        }
        public List<PodSetting> SetDefault(int OFF_Id, int POS_Id)
        {
            PODSettingSetDefaultParameter parm = new PODSettingSetDefaultParameter() { OFF_Id = OFF_Id, POS_Id = POS_Id };
            // Returns a list of PodSetting taken from the reply, not a success flag.
            return _callerBase.RestCall<List<PodSetting>>("/SettingsPODSetting/SetDefault/" + "", parm, null);
        }
        public bool SetActive(int OFF_Id, int POS_Id, bool POS_Active)
        {
            PODSettingSetActiveParameter parm = new PODSettingSetActiveParameter() { OFF_Id = OFF_Id, POS_Id = POS_Id, POS_Active = POS_Active };
            return _callerBase.RestCall<bool>("/SettingsPODSetting/SetActive/" + "", parm, null);
        }
        public bool CheckDelete(int OFF_Id, int POS_Id)
        {
            PODSettingCheckDeleteParameter parm = new PODSettingCheckDeleteParameter() { OFF_Id = OFF_Id, POS_Id = POS_Id };
            return _callerBase.RestCall<bool>("/SettingsPODSetting/CheckDelete/" + "", parm, null);
        }
        public bool Delete(int OFF_Id, int POS_Id)
        {
            PODSettingDeleteParameter parm = new PODSettingDeleteParameter() { OFF_Id = OFF_Id, POS_Id = POS_Id };
            return _callerBase.RestCall<bool>("/SettingsPODSetting/Delete/" + "", parm, null);
        }
        public bool ChangeOrder(int OFF_Id, int POS_Id, bool Up)
        {
            PODSettingChangeOrderParameter parm = new PODSettingChangeOrderParameter() { OFF_Id = OFF_Id, POS_Id = POS_Id, Up = Up };
            // The Up flag is forwarded unchanged, and this class does not check whether the item
            // is already first or last.
            return _callerBase.RestCall<bool>("/SettingsPODSetting/ChangeOrder/" + "", parm, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            PODSettingChangeOrderAlphaParameter parm = new PODSettingChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling };
            return _callerBase.RestCall<bool>("/SettingsPODSetting/ChangeOrderAlpha/" + "", parm, null);
        }
        public List<PodSetting> Search(int OFF_Id, bool activeOnly)
        {
            PODSettingSearchParameter parm = new PODSettingSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly };
            // activeOnly is only forwarded, and no filtering or sorting happens on this side.
            return _callerBase.RestCall<List<PodSetting>>("/SettingsPODSetting/Search/" + "", parm, null);
        }
        public PodSetting GetSingle(int OFF_Id, int POS_Id)
        {
            PODSettingGetSingleParameter parm = new PODSettingGetSingleParameter() { OFF_Id = OFF_Id, POS_Id = POS_Id };
            return _callerBase.RestCall<PodSetting>("/SettingsPODSetting/GetSingle/" + "", parm, null);
        }
        public void Save(PodSetting mod)
        {
            PODSettingSaveParameter parm = new PODSettingSaveParameter() { mod = mod };
            // The NoResult reply is discarded, so Save returns nothing.
            _callerBase.RestCall<NoResult>("/SettingsPODSetting/Save/" + "", parm, null);
        }
        public int SaveColumnOld(int OFF_Id, int PDO_Id, int PDO_PDC_Id, int PDO_POS_Id, int PDO_Order, int PDO_Width)
        {
            PODSettingSaveColumnOldParameter parm = new PODSettingSaveColumnOldParameter() { OFF_Id = OFF_Id, PDO_Id = PDO_Id, PDO_PDC_Id = PDO_PDC_Id, PDO_POS_Id = PDO_POS_Id, PDO_Order = PDO_Order, PDO_Width = PDO_Width };
            // Sends six values with no visibility flag, unlike the PODEditorSetting variant, and
            // returns the int reply as is.
            return _callerBase.RestCall<int>("/SettingsPODSetting/SaveColumnOld/" + "", parm, null);
        }
    }
}
