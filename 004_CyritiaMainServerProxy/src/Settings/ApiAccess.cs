/*
 * Passes api access operations through the injected ICallerBase. Each method wraps its arguments
 * in the parameter object named after it and calls RestCall with the route
 * /SettingsApiAccess/<method>/ and a null third argument. The result type is fixed per method as a
 * model, a list or a bool, while Save uses NoResult and returns nothing. No state is kept besides
 * the caller.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class ApiAccess:IEditorDataAccess, IApiAccess
    {
        /// <summary>
        /// Set once in the constructor and read by each method; it is the single path out of this
        /// class.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public ApiAccess(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.ApiAccess GetNew( int OFF_Id)
        {
            return _callerBase.RestCall<Model.ApiAccess>("/SettingsApiAccess/GetNew/", new ApiAccessGetNewParameter() {OFF_Id=OFF_Id},null);
        }
        public List<Model.ApiAccess> SetDefault( int OFF_Id, int AAA_Id)
        {
            return _callerBase.RestCall<System.Collections.Generic.List<Model.ApiAccess>>("/SettingsApiAccess/SetDefault/", new ApiAccessSetDefaultParameter() {OFF_Id=OFF_Id, AAA_Id=AAA_Id},null);
        }
        public bool SetActive( int OFF_Id, int AAA_Id, bool AAA_Active)
        {
            return _callerBase.RestCall<bool>("/SettingsApiAccess/SetActive/", new ApiAccessSetActiveParameter() {OFF_Id=OFF_Id, AAA_Id=AAA_Id, AAA_Active=AAA_Active},null);
        }
        public bool CheckDelete( int OFF_Id, int AAA_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsApiAccess/CheckDelete/", new ApiAccessCheckDeleteParameter() {OFF_Id=OFF_Id, AAA_Id=AAA_Id},null);
        }
        public bool Delete( int OFF_Id, int AAA_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsApiAccess/Delete/", new ApiAccessDeleteParameter() {OFF_Id=OFF_Id, AAA_Id=AAA_Id},null);
        }
        public bool ChangeOrder( int OFF_Id, int AAA_Id, bool Up)
        {
            // Up is forwarded as given inside the parameter object. For example, ChangeOrder(2, 9,
            // true) sends OFF_Id 2, AAA_Id 9 and Up true to /SettingsApiAccess/ChangeOrder/.
            return _callerBase.RestCall<bool>("/SettingsApiAccess/ChangeOrder/", new ApiAccessChangeOrderParameter() {OFF_Id=OFF_Id, AAA_Id=AAA_Id, Up=Up},null);
        }
        public bool ChangeOrderAlpha( int OFF_Id, bool falling)
        {
            // Only OFF_Id and the falling flag are sent; no single AAA_Id is part of this call.
            return _callerBase.RestCall<bool>("/SettingsApiAccess/ChangeOrderAlpha/", new ApiAccessChangeOrderAlphaParameter() {OFF_Id=OFF_Id, falling=falling},null);
        }
        public System.Collections.Generic.List<Model.ApiAccess> Search( int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<System.Collections.Generic.List<Model.ApiAccess>>("/SettingsApiAccess/Search/", new ApiAccessSearchParameter() {OFF_Id=OFF_Id, activeOnly=activeOnly},null);
        }
        public Model.ApiAccess GetSingle( int OFF_Id, int AAA_Id)
        {
            return _callerBase.RestCall<Model.ApiAccess>("/SettingsApiAccess/GetSingle/", new ApiAccessGetSingleParameter() {OFF_Id=OFF_Id, AAA_Id=AAA_Id},null);
        }
        public void Save(Model.ApiAccess mod)
        {
            // Sends the whole model as mod, and the NoResult value returned by RestCall is
            // dropped.
            _callerBase.RestCall<NoResult>("/SettingsApiAccess/Save/", new ApiAccessSaveParameter() {mod=mod},null);
        }
    }
}
