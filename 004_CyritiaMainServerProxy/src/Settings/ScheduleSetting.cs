/*
 * Relays the ScheduleSetting editing operations of IScheduleSetting and IEditorDataAccess through
 * an injected ICallerBase to routes under /SettingsScheduleSetting/. Each method fills a new
 * parameter object with OFF_Id, with SHS_Id where one item is meant, and with any flag, then
 * returns the typed result of RestCall unchanged. Save is the exception: it sends only the model
 * and returns nothing. No state is kept between calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class ScheduleSetting : IEditorDataAccess, IScheduleSetting
    {
        /// <summary>
        /// The caller is injected once and shared by all methods of the instance.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public ScheduleSetting(ICallerBase callerBase)
        {
            // The argument is not validated; a null caller goes unnoticed until a method runs.
            _callerBase = callerBase;
        }

        public Cyritia.Main.Model.ScheduleSetting GetNew(int OFF_Id)
        {
            ScheduleSettingGetNewParameter parameters = new ScheduleSettingGetNewParameter();
            parameters.OFF_Id = OFF_Id;
            
            // The model type is fully qualified because, inside this class, ScheduleSetting alone
            // names the proxy class, not the model.
            return _callerBase.RestCall<Cyritia.Main.Model.ScheduleSetting>("/SettingsScheduleSetting/GetNew/", parameters);
        }

        public List<Cyritia.Main.Model.ScheduleSetting> SetDefault(int OFF_Id, int SHS_Id)
        {
            ScheduleSettingSetDefaultParameter parameters = new ScheduleSettingSetDefaultParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.SHS_Id = SHS_Id;
            
            // Unlike SetActive, this returns the List produced by the call; for example,
            // SetDefault(4, 6) sends OFF_Id 4 and SHS_Id 6.
            return _callerBase.RestCall<List<Cyritia.Main.Model.ScheduleSetting>>("/SettingsScheduleSetting/SetDefault/", parameters);
        }

        public bool SetActive(int OFF_Id, int SHS_Id, bool SHS_Active)
        {
            ScheduleSettingSetActiveParameter parameters = new ScheduleSettingSetActiveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.SHS_Id = SHS_Id;
            parameters.SHS_Active = SHS_Active;
            
            // SHS_Active is forwarded exactly as given, and the resulting bool is returned from
            // RestCall untouched.
            return _callerBase.RestCall<bool>("/SettingsScheduleSetting/SetActive/", parameters);
        }

        public bool CheckDelete(int OFF_Id, int SHS_Id)
        {
            ScheduleSettingCheckDeleteParameter parameters = new ScheduleSettingCheckDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.SHS_Id = SHS_Id;
            
            return _callerBase.RestCall<bool>("/SettingsScheduleSetting/CheckDelete/", parameters);
        }

        public bool Delete(int OFF_Id, int SHS_Id)
        {
            ScheduleSettingDeleteParameter parameters = new ScheduleSettingDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.SHS_Id = SHS_Id;
            
            // This uses the same two ids as CheckDelete but does not call it, so the check must be
            // made separately if it is wanted.
            return _callerBase.RestCall<bool>("/SettingsScheduleSetting/Delete/", parameters);
        }

        public bool ChangeOrder(int OFF_Id, int SHS_Id, bool Up)
        {
            ScheduleSettingChangeOrderParameter parameters = new ScheduleSettingChangeOrderParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.SHS_Id = SHS_Id;
            parameters.Up = Up;
            
            // Up chooses the direction of the move; position limits are not checked here.
            return _callerBase.RestCall<bool>("/SettingsScheduleSetting/ChangeOrder/", parameters);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            ScheduleSettingChangeOrderAlphaParameter parameters = new ScheduleSettingChangeOrderAlphaParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.falling = falling;
            
            // With no SHS_Id, this call is scoped by OFF_Id alone, with falling passed alongside
            // it.
            return _callerBase.RestCall<bool>("/SettingsScheduleSetting/ChangeOrderAlpha/", parameters);
        }

        public List<Cyritia.Main.Model.ScheduleSetting> Search(int OFF_Id, bool activeOnly)
        {
            ScheduleSettingSearchParameter parameters = new ScheduleSettingSearchParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.activeOnly = activeOnly;
            
            // Both values are always sent; for example, Search(4, true) passes OFF_Id 4 and
            // activeOnly true.
            return _callerBase.RestCall<List<Cyritia.Main.Model.ScheduleSetting>>("/SettingsScheduleSetting/Search/", parameters);
        }

        public Cyritia.Main.Model.ScheduleSetting GetSingle(int OFF_Id, int SHS_Id)
        {
            ScheduleSettingGetSingleParameter parameters = new ScheduleSettingGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.SHS_Id = SHS_Id;
            
            // The model is returned as RestCall produces it, with no null handling in this method.
            return _callerBase.RestCall<Cyritia.Main.Model.ScheduleSetting>("/SettingsScheduleSetting/GetSingle/", parameters);
        }

        public void Save(Cyritia.Main.Model.ScheduleSetting mod)
        {
            ScheduleSettingSaveParameter parameters = new ScheduleSettingSaveParameter();
            parameters.mod = mod;
            
            // The NoResult value is ignored, so Save has no return value.
            _callerBase.RestCall<NoResult>("/SettingsScheduleSetting/Save/", parameters);
        }
    }
}
