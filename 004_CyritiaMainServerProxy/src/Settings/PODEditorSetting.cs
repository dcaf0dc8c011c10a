/*
 * Wraps the PodEditorSetting operations as blocking calls on the injected ICallerBase. Every
 * method follows the same path. It copies its arguments into a dedicated parameter object, then
 * passes that object to RestCall with a route made of the literal prefix
 * /SettingsPODEditorSetting/ and the method's name. The reply comes back typed as the method's
 * result. The caller is the only state the class holds, so the methods need no call order and keep
 * nothing between calls.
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
    public class PODEditorSetting : IEditorDataAccess, IPODEditorSetting
    {
        /// <summary>
        /// Set once in the constructor and never replaced, so every request from this instance goes
        /// through the same caller and its configuration.
        /// </summary>
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// There is no null check, so a null caller is accepted here and only fails with a
        /// NullReferenceException on the first method call.
        /// </summary>
        public PODEditorSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public PodEditorSetting GetNew(int OFF_Id)
        {
            PODEditorSettingGetNewParameter parm = new PODEditorSettingGetNewParameter() { OFF_Id = OFF_Id };
            // The route is a literal string, not derived from the method name, so renaming the
            // method leaves the remote target unchanged.
            return _callerBase.RestCall<PodEditorSetting>("/SettingsPODEditorSetting/GetNew/" + "", parm, null);
        }
        public List<PodEditorSetting> SetDefault(int OFF_Id, int PSE_Id)
        {
            PODEditorSettingSetDefaultParameter parm = new PODEditorSettingSetDefaultParameter() { OFF_Id = OFF_Id, PSE_Id = PSE_Id };
            // The reply is read as a list of PodEditorSetting rather than a bool, unlike
            // SetActive, Delete and the order calls.
            return _callerBase.RestCall<List<PodEditorSetting>>("/SettingsPODEditorSetting/SetDefault/" + "", parm, null);
        }
        public bool SetActive(int OFF_Id, int PSE_Id, bool PSE_Active)
        {
            PODEditorSettingSetActiveParameter parm = new PODEditorSettingSetActiveParameter() { OFF_Id = OFF_Id, PSE_Id = PSE_Id, PSE_Active = PSE_Active };
            return _callerBase.RestCall<bool>("/SettingsPODEditorSetting/SetActive/" + "", parm, null);
        }
        public bool CheckDelete(int OFF_Id, int PSE_Id)
        {
            PODEditorSettingCheckDeleteParameter parm = new PODEditorSettingCheckDeleteParameter() { OFF_Id = OFF_Id, PSE_Id = PSE_Id };
            // CheckDelete and Delete send the same pair of ids in separate parameter types, and
            // nothing here links them, so checking before deleting is left to the caller.
            return _callerBase.RestCall<bool>("/SettingsPODEditorSetting/CheckDelete/" + "", parm, null);
        }
        public bool Delete(int OFF_Id, int PSE_Id)
        {
            PODEditorSettingDeleteParameter parm = new PODEditorSettingDeleteParameter() { OFF_Id = OFF_Id, PSE_Id = PSE_Id };
            return _callerBase.RestCall<bool>("/SettingsPODEditorSetting/Delete/" + "", parm, null);
        }
        public bool ChangeOrder(int OFF_Id, int PSE_Id, bool Up)
        {
            PODEditorSettingChangeOrderParameter parm = new PODEditorSettingChangeOrderParameter() { OFF_Id = OFF_Id, PSE_Id = PSE_Id, Up = Up };
            return _callerBase.RestCall<bool>("/SettingsPODEditorSetting/ChangeOrder/" + "", parm, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            PODEditorSettingChangeOrderAlphaParameter parm = new PODEditorSettingChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling };
            // Unlike ChangeOrder, no item id is sent, only OFF_Id and the falling flag.
            return _callerBase.RestCall<bool>("/SettingsPODEditorSetting/ChangeOrderAlpha/" + "", parm, null);
        }
        public List<PodEditorSetting> Search(int OFF_Id, bool activeOnly)
        {
            PODEditorSettingSearchParameter parm = new PODEditorSettingSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly };
            return _callerBase.RestCall<List<PodEditorSetting>>("/SettingsPODEditorSetting/Search/" + "", parm, null);
        }
        public PodEditorSetting GetSingle(int OFF_Id, int PSE_Id)
        {
            PODEditorSettingGetSingleParameter parm = new PODEditorSettingGetSingleParameter() { OFF_Id = OFF_Id, PSE_Id = PSE_Id };
            return _callerBase.RestCall<PodEditorSetting>("/SettingsPODEditorSetting/GetSingle/" + "", parm, null);
        }
        public void Save(PodEditorSetting mod)
        {
            PODEditorSettingSaveParameter parm = new PODEditorSettingSaveParameter() { mod = mod };
            // The reply is typed as NoResult and dropped, so the caller gets nothing back to
            // check.
            _callerBase.RestCall<NoResult>("/SettingsPODEditorSetting/Save/" + "", parm, null);
        }
        public int SaveColumnOld(int OFF_Id, int PCL_Id, int PCL_PCT_Id, int PCL_PSE_Id, int PCL_Order, int PCL_Width, bool visible)
        {
            PODEditorSettingSaveColumnOldParameter parm = new PODEditorSettingSaveColumnOldParameter() { OFF_Id = OFF_Id, PCL_Id = PCL_Id, PCL_PCT_Id = PCL_PCT_Id, PCL_PSE_Id = PCL_PSE_Id, PCL_Order = PCL_Order, PCL_Width = PCL_Width, visible = visible };
            // All seven arguments, including visible, are copied field for field, and the int from
            // the reply is returned unchanged.
            return _callerBase.RestCall<int>("/SettingsPODEditorSetting/SaveColumnOld/" + "", parm, null);
        }
    }
}
