/*
 * Forwards the ServiceTimeGroup editing operations of IServiceTimeGroup and IEditorDataAccess
 * through an injected ICallerBase to routes under /SettingsServiceTimeGroup/. Each method copies
 * its arguments into a fresh parameter object and returns the typed result of RestCall without
 * changing it. Like ResourcePriceAccess, this class has no SetDefault; its per-item calls are
 * keyed by OFF_Id and STG_Id.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class ServiceTimeGroup : IEditorDataAccess, IServiceTimeGroup
    {
        /// <summary>
        /// This is the only state; every method reads it, and none changes it.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public ServiceTimeGroup(ICallerBase callerBase)
        {
            // Assigned as given; a null caller is not caught here and fails on first use.
            _callerBase = callerBase;
        }

        public Cyritia.Main.Model.ServiceTimeGroup GetNew(int OFF_Id)
        {
            ServiceTimeGroupGetNewParameter parameters = new ServiceTimeGroupGetNewParameter();
            parameters.OFF_Id = OFF_Id;
            
            // The model type is fully qualified because, inside this class, the bare name
            // ServiceTimeGroup resolves to this proxy class.
            return _callerBase.RestCall<Cyritia.Main.Model.ServiceTimeGroup>("/SettingsServiceTimeGroup/GetNew/", parameters);
        }

        public bool SetActive(int OFF_Id, int STG_Id, bool STG_Active)
        {
            ServiceTimeGroupSetActiveParameter parameters = new ServiceTimeGroupSetActiveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.STG_Id = STG_Id;
            parameters.STG_Active = STG_Active;
            
            // STG_Active is forwarded unchanged; for example, SetActive(3, 8, false) sends OFF_Id
            // 3, STG_Id 8 and STG_Active false.
            return _callerBase.RestCall<bool>("/SettingsServiceTimeGroup/SetActive/", parameters);
        }

        public bool CheckDelete(int OFF_Id, int STG_Id)
        {
            ServiceTimeGroupCheckDeleteParameter parameters = new ServiceTimeGroupCheckDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.STG_Id = STG_Id;
            
            return _callerBase.RestCall<bool>("/SettingsServiceTimeGroup/CheckDelete/", parameters);
        }

        public bool Delete(int OFF_Id, int STG_Id)
        {
            ServiceTimeGroupDeleteParameter parameters = new ServiceTimeGroupDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.STG_Id = STG_Id;
            
            // Delete does not run CheckDelete first, and the two share no state.
            return _callerBase.RestCall<bool>("/SettingsServiceTimeGroup/Delete/", parameters);
        }

        public bool ChangeOrder(int OFF_Id, int STG_Id, bool Up)
        {
            ServiceTimeGroupChangeOrderParameter parameters = new ServiceTimeGroupChangeOrderParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.STG_Id = STG_Id;
            parameters.Up = Up;
            
            // Up is passed as given, without a check on whether the group is already at an end of
            // the order.
            return _callerBase.RestCall<bool>("/SettingsServiceTimeGroup/ChangeOrder/", parameters);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            ServiceTimeGroupChangeOrderAlphaParameter parameters = new ServiceTimeGroupChangeOrderAlphaParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.falling = falling;
            
            // No STG_Id is sent, so the call receives only OFF_Id and the falling flag.
            return _callerBase.RestCall<bool>("/SettingsServiceTimeGroup/ChangeOrderAlpha/", parameters);
        }

        public List<Cyritia.Main.Model.ServiceTimeGroup> Search(int OFF_Id, bool activeOnly)
        {
            ServiceTimeGroupSearchParameter parameters = new ServiceTimeGroupSearchParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.activeOnly = activeOnly;
            
            // activeOnly is sent whether it is true or false, and the resulting list is returned
            // as is.
            return _callerBase.RestCall<List<Cyritia.Main.Model.ServiceTimeGroup>>("/SettingsServiceTimeGroup/Search/", parameters);
        }

        public Cyritia.Main.Model.ServiceTimeGroup GetSingle(int OFF_Id, int STG_Id)
        {
            ServiceTimeGroupGetSingleParameter parameters = new ServiceTimeGroupGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.STG_Id = STG_Id;
            
            // This returns the object from RestCall without any null or not-found handling of its
            // own.
            return _callerBase.RestCall<Cyritia.Main.Model.ServiceTimeGroup>("/SettingsServiceTimeGroup/GetSingle/", parameters);
        }

        public void Save(Cyritia.Main.Model.ServiceTimeGroup mod)
        {
            ServiceTimeGroupSaveParameter parameters = new ServiceTimeGroupSaveParameter();
            parameters.mod = mod;
            
            // The NoResult from RestCall is discarded, so Save returns nothing.
            _callerBase.RestCall<NoResult>("/SettingsServiceTimeGroup/Save/", parameters);
        }
    }
}
