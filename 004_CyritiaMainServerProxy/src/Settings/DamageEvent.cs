/*
 * Forwards damage event operations to the injected ICallerBase. Each call's arguments become its
 * own parameter object, and RestCall is invoked with the route /SettingsDamageEvent/<method>/ and
 * a null third argument. Unlike the address setting, api access, capacity type and consignment
 * type proxies, it offers no SetDefault; the other methods follow the same pattern.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class DamageEvent:IEditorDataAccess, IDamageEvent
    {
        /// <summary>
        /// The single shared dependency, readonly and set in the constructor.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public DamageEvent(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.DamageEvent GetNew( int OFF_Id)
        {
            // For example, GetNew(8) sends a parameter whose OFF_Id is 8 and returns the
            // Model.DamageEvent that RestCall yields.
            return _callerBase.RestCall<Model.DamageEvent>("/SettingsDamageEvent/GetNew/", new DamageEventGetNewParameter() {OFF_Id=OFF_Id},null);
        }
        public bool SetActive( int OFF_Id, int DAE_Id, bool DAE_Active)
        {
            return _callerBase.RestCall<bool>("/SettingsDamageEvent/SetActive/", new DamageEventSetActiveParameter() {OFF_Id=OFF_Id, DAE_Id=DAE_Id, DAE_Active=DAE_Active},null);
        }
        public bool CheckDelete( int OFF_Id, int DAE_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsDamageEvent/CheckDelete/", new DamageEventCheckDeleteParameter() {OFF_Id=OFF_Id, DAE_Id=DAE_Id},null);
        }
        public bool Delete( int OFF_Id, int DAE_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsDamageEvent/Delete/", new DamageEventDeleteParameter() {OFF_Id=OFF_Id, DAE_Id=DAE_Id},null);
        }
        public bool ChangeOrder( int OFF_Id, int DAE_Id, bool Up)
        {
            // Up is passed unchanged alongside OFF_Id and DAE_Id, and the bool comes straight back
            // from RestCall.
            return _callerBase.RestCall<bool>("/SettingsDamageEvent/ChangeOrder/", new DamageEventChangeOrderParameter() {OFF_Id=OFF_Id, DAE_Id=DAE_Id, Up=Up},null);
        }
        public bool ChangeOrderAlpha( int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/SettingsDamageEvent/ChangeOrderAlpha/", new DamageEventChangeOrderAlphaParameter() {OFF_Id=OFF_Id, falling=falling},null);
        }
        public System.Collections.Generic.List<Model.DamageEvent> Search( int OFF_Id, bool activeOnly)
        {
            // Returns the list exactly as RestCall yields it; activeOnly is only forwarded.
            return _callerBase.RestCall<System.Collections.Generic.List<Model.DamageEvent>>("/SettingsDamageEvent/Search/", new DamageEventSearchParameter() {OFF_Id=OFF_Id, activeOnly=activeOnly},null);
        }
        public Model.DamageEvent GetSingle( int OFF_Id, int DAE_Id)
        {
            return _callerBase.RestCall<Model.DamageEvent>("/SettingsDamageEvent/GetSingle/", new DamageEventGetSingleParameter() {OFF_Id=OFF_Id, DAE_Id=DAE_Id},null);
        }
        public void Save(Model.DamageEvent mod)
        {
            // The model is sent as mod. The NoResult value is discarded, so the method returns
            // nothing.
            _callerBase.RestCall<NoResult>("/SettingsDamageEvent/Save/", new DamageEventSaveParameter() {mod=mod},null);
        }
    }
}
