/*
 * Passes the Query editing operations of IQuerySetting and IEditorDataAccess to an injected
 * ICallerBase, one route under /SettingsQuerySetting/ per method. Each call builds a new parameter
 * object, copies in OFF_Id and, where it applies, QUE_Id together with any flag, and returns the
 * typed result of RestCall as is. Nothing is cached between calls, so a Query from GetNew or
 * GetSingle has to be handed back to Save for it to be sent.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class QuerySetting : IEditorDataAccess, IQuerySetting
    {
        /// <summary>
        /// The shared caller is the only field; every method reads it and none replaces it.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public QuerySetting(ICallerBase callerBase)
        {
            // This is assigned without validation; passing null defers the failure to the first
            // method call.
            _callerBase = callerBase;
        }

        public Query GetNew(int OFF_Id)
        {
            QuerySettingGetNewParameter parameters = new QuerySettingGetNewParameter();
            parameters.OFF_Id = OFF_Id;
            
            return _callerBase.RestCall<Query>("/SettingsQuerySetting/GetNew/", parameters);
        }

        public List<Query> SetDefault(int OFF_Id, int QUE_Id)
        {
            QuerySettingSetDefaultParameter parameters = new QuerySettingSetDefaultParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUE_Id = QUE_Id;
            
            // The return is a List<Query> taken directly from the call; for example, SetDefault(5,
            // 12) sends OFF_Id 5 and QUE_Id 12.
            return _callerBase.RestCall<List<Query>>("/SettingsQuerySetting/SetDefault/", parameters);
        }

        public bool SetActive(int OFF_Id, int QUE_Id, bool QUE_Active)
        {
            QuerySettingSetActiveParameter parameters = new QuerySettingSetActiveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUE_Id = QUE_Id;
            parameters.QUE_Active = QUE_Active;
            
            // QUE_Active is passed through exactly as given, so calling this with the item's
            // current state still makes the call.
            return _callerBase.RestCall<bool>("/SettingsQuerySetting/SetActive/", parameters);
        }

        public bool CheckDelete(int OFF_Id, int QUE_Id)
        {
            QuerySettingCheckDeleteParameter parameters = new QuerySettingCheckDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUE_Id = QUE_Id;
            
            // The same OFF_Id and QUE_Id pair goes to CheckDelete here and to Delete below, and
            // the two methods share no state, so running one never affects the other.
            return _callerBase.RestCall<bool>("/SettingsQuerySetting/CheckDelete/", parameters);
        }

        public bool Delete(int OFF_Id, int QUE_Id)
        {
            QuerySettingDeleteParameter parameters = new QuerySettingDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUE_Id = QUE_Id;
            
            return _callerBase.RestCall<bool>("/SettingsQuerySetting/Delete/", parameters);
        }

        public bool ChangeOrder(int OFF_Id, int QUE_Id, bool Up)
        {
            QuerySettingChangeOrderParameter parameters = new QuerySettingChangeOrderParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUE_Id = QUE_Id;
            parameters.Up = Up;
            
            // Up is forwarded without any bounds check against the item's current position.
            return _callerBase.RestCall<bool>("/SettingsQuerySetting/ChangeOrder/", parameters);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            QuerySettingChangeOrderAlphaParameter parameters = new QuerySettingChangeOrderAlphaParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.falling = falling;
            
            // No QUE_Id is sent; the falling flag together with OFF_Id is all the call receives.
            return _callerBase.RestCall<bool>("/SettingsQuerySetting/ChangeOrderAlpha/", parameters);
        }

        public List<Query> Search(int OFF_Id, bool activeOnly)
        {
            QuerySettingSearchParameter parameters = new QuerySettingSearchParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.activeOnly = activeOnly;
            
            // Both arguments are copied every time, so activeOnly false is sent explicitly rather
            // than being omitted.
            return _callerBase.RestCall<List<Query>>("/SettingsQuerySetting/Search/", parameters);
        }

        public Query GetSingle(int OFF_Id, int QUE_Id)
        {
            QuerySettingGetSingleParameter parameters = new QuerySettingGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUE_Id = QUE_Id;
            
            // The Query comes from RestCall untouched; this method adds no null or not-found
            // handling of its own.
            return _callerBase.RestCall<Query>("/SettingsQuerySetting/GetSingle/", parameters);
        }

        public void Save(Query mod)
        {
            QuerySettingSaveParameter parameters = new QuerySettingSaveParameter();
            parameters.mod = mod;
            
            // Save gives nothing back, because RestCall is typed to NoResult and its result is
            // thrown away.
            _callerBase.RestCall<NoResult>("/SettingsQuerySetting/Save/", parameters);
        }
    }
}
