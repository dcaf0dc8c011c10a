/*
 * Forwards consignment type operations to the injected ICallerBase. Each method fills the
 * parameter object named after it and calls RestCall with the route
 * /SettingsConsignmentType/<method>/ and a null third argument. Unlike in the address setting
 * proxy, SetDefault here returns nothing, so it gives callers no list back.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class ConsignmentType:IEditorDataAccess, IConsignmentType
    {
        /// <summary>
        /// Readonly and set once. Each method reads it, and the class has no other field.
        /// </summary>
        private readonly ICallerBase _callerBase;
        public ConsignmentType(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.ConsignmentType GetNew( int OFF_Id)
        {
            return _callerBase.RestCall<Model.ConsignmentType>("/SettingsConsignmentType/GetNew/", new ConsignmentTypeGetNewParameter() {OFF_Id=OFF_Id},null);
        }
        public bool SetActive( int OFF_Id, int CNT_Id, bool CNT_Active)
        {
            // CNT_Active is forwarded as given. For example, SetActive(1, 12, false) sends OFF_Id
            // 1, CNT_Id 12 and CNT_Active false to /SettingsConsignmentType/SetActive/.
            return _callerBase.RestCall<bool>("/SettingsConsignmentType/SetActive/", new ConsignmentTypeSetActiveParameter() {OFF_Id=OFF_Id, CNT_Id=CNT_Id, CNT_Active=CNT_Active},null);
        }
        public bool CheckDelete( int OFF_Id, int CNT_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsConsignmentType/CheckDelete/", new ConsignmentTypeCheckDeleteParameter() {OFF_Id=OFF_Id, CNT_Id=CNT_Id},null);
        }
        public bool Delete( int OFF_Id, int CNT_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsConsignmentType/Delete/", new ConsignmentTypeDeleteParameter() {OFF_Id=OFF_Id, CNT_Id=CNT_Id},null);
        }
        public void SetDefault( int OFF_Id, int CNT_Id)
        {
            // NoResult is the type argument and the value is dropped, so this call reports neither
            // success nor an updated list.
            _callerBase.RestCall<NoResult>("/SettingsConsignmentType/SetDefault/", new ConsignmentTypeSetDefaultParameter() {OFF_Id=OFF_Id, CNT_Id=CNT_Id},null);
        }
        public bool ChangeOrder( int OFF_Id, int CNT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/SettingsConsignmentType/ChangeOrder/", new ConsignmentTypeChangeOrderParameter() {OFF_Id=OFF_Id, CNT_Id=CNT_Id, Up=Up},null);
        }
        public bool ChangeOrderAlpha( int OFF_Id, bool falling)
        {
            // Only OFF_Id and falling are sent; no CNT_Id is part of this call.
            return _callerBase.RestCall<bool>("/SettingsConsignmentType/ChangeOrderAlpha/", new ConsignmentTypeChangeOrderAlphaParameter() {OFF_Id=OFF_Id, falling=falling},null);
        }
        public System.Collections.Generic.List<Model.ConsignmentType> Search( int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<System.Collections.Generic.List<Model.ConsignmentType>>("/SettingsConsignmentType/Search/", new ConsignmentTypeSearchParameter() {OFF_Id=OFF_Id, activeOnly=activeOnly},null);
        }
        public Model.ConsignmentType GetSingle( int OFF_Id, int CNT_Id)
        {
            // Returns the model that RestCall yields, typed as Model.ConsignmentType.
            return _callerBase.RestCall<Model.ConsignmentType>("/SettingsConsignmentType/GetSingle/", new ConsignmentTypeGetSingleParameter() {OFF_Id=OFF_Id, CNT_Id=CNT_Id},null);
        }
        public void Save(Model.ConsignmentType mod)
        {
            // Save is void: the model goes as mod, and the NoResult value is ignored.
            _callerBase.RestCall<NoResult>("/SettingsConsignmentType/Save/", new ConsignmentTypeSaveParameter() {mod=mod},null);
        }
    }
}
