/*
 * Forwards capacity type operations to the injected ICallerBase. For each one it builds a
 * parameter object of the same name from the arguments and calls RestCall with the route
 * /SettingsCapacityType/<method>/ and a null third argument. The methods share only that caller,
 * so their order of use is left to callers. Reads return models or lists, state changes return
 * bool, and Save returns nothing.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class CapacityType:IEditorDataAccess, ICapacityType
    {
        /// <summary>
        /// Assigned only in the constructor and readonly, so every call made through this instance
        /// uses the same caller.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public CapacityType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.CapacityType GetNew( int OFF_Id)
        {
            return _callerBase.RestCall<Model.CapacityType>("/SettingsCapacityType/GetNew/", new CapacityTypeGetNewParameter() {OFF_Id=OFF_Id},null);
        }
        public List<Model.CapacityType> SetDefault( int OFF_Id, int CAT_Id)
        {
            // Returns the list yielded by the call, typed as a List of Model.CapacityType rather
            // than a bool.
            return _callerBase.RestCall<System.Collections.Generic.List<Model.CapacityType>>("/SettingsCapacityType/SetDefault/", new CapacityTypeSetDefaultParameter() {OFF_Id=OFF_Id, CAT_Id=CAT_Id},null);
        }
        public bool SetActive( int OFF_Id, int CAT_Id, bool CAT_Active)
        {
            return _callerBase.RestCall<bool>("/SettingsCapacityType/SetActive/", new CapacityTypeSetActiveParameter() {OFF_Id=OFF_Id, CAT_Id=CAT_Id, CAT_Active=CAT_Active},null);
        }
        public bool CheckDelete( int OFF_Id, int CAT_Id)
        {
            // CheckDelete and Delete use separate routes and return separate bools; calling the
            // first does not send the second.
            return _callerBase.RestCall<bool>("/SettingsCapacityType/CheckDelete/", new CapacityTypeCheckDeleteParameter() {OFF_Id=OFF_Id, CAT_Id=CAT_Id},null);
        }
        public bool Delete( int OFF_Id, int CAT_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsCapacityType/Delete/", new CapacityTypeDeleteParameter() {OFF_Id=OFF_Id, CAT_Id=CAT_Id},null);
        }
        public bool ChangeOrder( int OFF_Id, int CAT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/SettingsCapacityType/ChangeOrder/", new CapacityTypeChangeOrderParameter() {OFF_Id=OFF_Id, CAT_Id=CAT_Id, Up=Up},null);
        }
        public bool ChangeOrderAlpha( int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/SettingsCapacityType/ChangeOrderAlpha/", new CapacityTypeChangeOrderAlphaParameter() {OFF_Id=OFF_Id, falling=falling},null);
        }
        public System.Collections.Generic.List<Model.CapacityType> Search( int OFF_Id, bool activeOnly)
        {
            // activeOnly travels unchanged in the parameter object. For example, Search(4, false)
            // sends OFF_Id 4 and activeOnly false to /SettingsCapacityType/Search/.
            return _callerBase.RestCall<System.Collections.Generic.List<Model.CapacityType>>("/SettingsCapacityType/Search/", new CapacityTypeSearchParameter() {OFF_Id=OFF_Id, activeOnly=activeOnly},null);
        }
        public Model.CapacityType GetSingle( int OFF_Id, int CAT_Id)
        {
            return _callerBase.RestCall<Model.CapacityType>("/SettingsCapacityType/GetSingle/", new CapacityTypeGetSingleParameter() {OFF_Id=OFF_Id, CAT_Id=CAT_Id},null);
        }
        public void Save(Model.CapacityType mod)
        {
            // The model is sent as mod, and the NoResult value returned by RestCall is ignored.
            _callerBase.RestCall<NoResult>("/SettingsCapacityType/Save/", new CapacityTypeSaveParameter() {mod=mod},null);
        }
    }
}
