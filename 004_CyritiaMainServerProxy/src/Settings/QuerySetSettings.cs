/*
 * Maps the QuerySet editing operations of IQuerySetSettings and IEditorDataAccess onto calls
 * through an injected ICallerBase, each under the /SettingsQuerySetSettings/ route. Each method
 * fills a fresh parameter object with its arguments, passes it to RestCall together with its
 * route, and returns the result typed as QuerySet, List<QuerySet>, bool or NoResult. OFF_Id goes
 * with every call except Save, whose QuerySet is sent whole, and QUS_Id selects the item for the
 * per-item calls.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class QuerySetSettings : IEditorDataAccess, IQuerySetSettings
    {
        /// <summary>
        /// This is the only state the instance holds; parameter objects are built inside each
        /// method and never kept.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public QuerySetSettings(ICallerBase callerBase)
        {
            // The caller is stored as given; a null value is not rejected here and only throws
            // once a method uses it.
            _callerBase = callerBase;
        }

        public QuerySet GetNew(int OFF_Id)
        {
            QuerySetSettingsGetNewParameter parameters = new QuerySetSettingsGetNewParameter();
            parameters.OFF_Id = OFF_Id;
            
            // The QuerySet is produced by the call from OFF_Id alone and is returned without being
            // stored here.
            return _callerBase.RestCall<QuerySet>("/SettingsQuerySetSettings/GetNew/", parameters);
        }

        public List<QuerySet> SetDefault(int OFF_Id, int QUS_Id)
        {
            QuerySetSettingsSetDefaultParameter parameters = new QuerySetSettingsSetDefaultParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUS_Id = QUS_Id;
            
            // This returns the list produced by the call rather than a success flag, unlike the
            // other methods that take a QUS_Id.
            return _callerBase.RestCall<List<QuerySet>>("/SettingsQuerySetSettings/SetDefault/", parameters);
        }

        public bool SetActive(int OFF_Id, int QUS_Id, bool QUS_Active)
        {
            QuerySetSettingsSetActiveParameter parameters = new QuerySetSettingsSetActiveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUS_Id = QUS_Id;
            parameters.QUS_Active = QUS_Active;
            
            // QUS_Active carries the requested state; for example, SetActive(1, 4, false) sends
            // OFF_Id 1, QUS_Id 4 and QUS_Active false, and the bool comes back from RestCall
            // unchanged.
            return _callerBase.RestCall<bool>("/SettingsQuerySetSettings/SetActive/", parameters);
        }

        public bool CheckDelete(int OFF_Id, int QUS_Id)
        {
            QuerySetSettingsCheckDeleteParameter parameters = new QuerySetSettingsCheckDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUS_Id = QUS_Id;
            
            return _callerBase.RestCall<bool>("/SettingsQuerySetSettings/CheckDelete/", parameters);
        }

        public bool Delete(int OFF_Id, int QUS_Id)
        {
            QuerySetSettingsDeleteParameter parameters = new QuerySetSettingsDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUS_Id = QUS_Id;
            
            // Delete does not run CheckDelete first; whether a QuerySet may be removed must be
            // checked separately by the code that calls it.
            return _callerBase.RestCall<bool>("/SettingsQuerySetSettings/Delete/", parameters);
        }

        public bool ChangeOrder(int OFF_Id, int QUS_Id, bool Up)
        {
            QuerySetSettingsChangeOrderParameter parameters = new QuerySetSettingsChangeOrderParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUS_Id = QUS_Id;
            parameters.Up = Up;
            
            // Up chooses the direction of the move and is forwarded unchecked.
            return _callerBase.RestCall<bool>("/SettingsQuerySetSettings/ChangeOrder/", parameters);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            QuerySetSettingsChangeOrderAlphaParameter parameters = new QuerySetSettingsChangeOrderAlphaParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.falling = falling;
            
            // Only OFF_Id and falling are sent, with no QUS_Id, so this reorders by OFF_Id rather
            // than moving a single item.
            return _callerBase.RestCall<bool>("/SettingsQuerySetSettings/ChangeOrderAlpha/", parameters);
        }

        public List<QuerySet> Search(int OFF_Id, bool activeOnly)
        {
            QuerySetSettingsSearchParameter parameters = new QuerySetSettingsSearchParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.activeOnly = activeOnly;
            
            // activeOnly is always sent, even when it is false, so the call receives both values
            // every time.
            return _callerBase.RestCall<List<QuerySet>>("/SettingsQuerySetSettings/Search/", parameters);
        }

        public QuerySet GetSingle(int OFF_Id, int QUS_Id)
        {
            QuerySetSettingsGetSingleParameter parameters = new QuerySetSettingsGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.QUS_Id = QUS_Id;
            
            return _callerBase.RestCall<QuerySet>("/SettingsQuerySetSettings/GetSingle/", parameters);
        }

        public void Save(QuerySet mod)
        {
            QuerySetSettingsSaveParameter parameters = new QuerySetSettingsSaveParameter();
            parameters.mod = mod;
            
            // The NoResult value from RestCall is discarded, so a caller of Save learns nothing
            // about the outcome through this method.
            _callerBase.RestCall<NoResult>("/SettingsQuerySetSettings/Save/", parameters);
        }
    }
}
