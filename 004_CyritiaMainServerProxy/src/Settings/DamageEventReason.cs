/*
 * Forwards damage event reason operations through the injected ICallerBase. Each method wraps its
 * arguments in a parameter object and calls RestCall on a /SettingsDamageEventReason/ route with a
 * null third argument. The class has no GetNew, Search or GetSingle, and it offers both Save and
 * Update, each taking a whole model and returning nothing.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class DamageEventReason:IEditorDataAccess, IDamageEventReason
    {
        private readonly ICallerBase _callerBase;
        public DamageEventReason(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public bool SetActive( int OFF_Id, int DAT_Id, bool DAT_Active)
        {
            // DAT_Active is forwarded unchanged with OFF_Id and DAT_Id, and the bool comes
            // straight from RestCall.
            return _callerBase.RestCall<bool>("/SettingsDamageEventReason/SetActive/", new DamageEventReasonSetActiveParameter() {OFF_Id=OFF_Id, DAT_Id=DAT_Id, DAT_Active=DAT_Active},null);
        }
        public bool CheckDelete( int OFF_Id, int DAT_Id)
        {
            return _callerBase.RestCall<bool>("/SettingsDamageEventReason/CheckDelete/", new DamageEventReasonCheckDeleteParameter() {OFF_Id=OFF_Id, DAT_Id=DAT_Id},null);
        }
        public bool ChangeOrder( int OFF_Id, int DAT_Id, bool Up)
        {
            return _callerBase.RestCall<bool>("/SettingsDamageEventReason/ChangeOrder/", new DamageEventReasonChangeOrderParameter() {OFF_Id=OFF_Id, DAT_Id=DAT_Id, Up=Up},null);
        }
        public bool ChangeOrderAlpha( int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>("/SettingsDamageEventReason/ChangeOrderAlpha/", new DamageEventReasonChangeOrderAlphaParameter() {OFF_Id=OFF_Id, falling=falling},null);
        }
        public void Save(Model.DamageEventReason mod)
        {
            _callerBase.RestCall<NoResult>("/SettingsDamageEventReason/Save/", new DamageEventReasonSaveParameter() {mod=mod},null);
        }
        public bool Delete( int OFF_Id, int DER_Id)
        {
            // The id goes in a field named DER_Id, while the other methods here use DAT_Id.
            return _callerBase.RestCall<bool>("/SettingsDamageEventReason/Delete/", new DamageEventReasonDeleteParameter() {OFF_Id=OFF_Id, DER_Id=DER_Id},null);
        }
        public void Update( Model.DamageEventReason mod)
        {
            // Update and Save each send the model as mod but on separate routes; the NoResult
            // value is discarded.
            _callerBase.RestCall<NoResult>("/SettingsDamageEventReason/Update/", new DamageEventReasonUpdateParameter() {mod=mod},null);
        }
    }
}
