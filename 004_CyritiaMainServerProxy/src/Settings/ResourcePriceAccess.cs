/*
 * Forwards the ResourcePriceAccess editing operations of IResourcePriceAccess and
 * IEditorDataAccess through an injected ICallerBase to routes under /SettingsResourcePriceAccess/.
 * Each method copies its arguments into a new parameter object and returns the typed result of
 * RestCall unchanged. Unlike ProofOfDeliveryType or QuerySetting, this class has no SetDefault, so
 * the only per-item calls are SetActive, CheckDelete, Delete, ChangeOrder and GetSingle, all keyed
 * by OFF_Id and RPA_Id.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class ResourcePriceAccess : IEditorDataAccess, IResourcePriceAccess
    {
        /// <summary>
        /// The caller is held for the instance's lifetime and used by every method.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public ResourcePriceAccess(ICallerBase callerBase)
        {
            // Stored without a null check; a null caller surfaces only when a method dereferences
            // it.
            _callerBase = callerBase;
        }

        /// <summary>
        /// The model type is fully qualified because, inside this class, the bare name
        /// ResourcePriceAccess refers to this proxy class and not to the model.
        /// </summary>
        public Cyritia.Main.Model.ResourcePriceAccess GetNew(int OFF_Id)
        {
            ResourcePriceAccessGetNewParameter parameters = new ResourcePriceAccessGetNewParameter();
            parameters.OFF_Id = OFF_Id;
            
            return _callerBase.RestCall<Cyritia.Main.Model.ResourcePriceAccess>("/SettingsResourcePriceAccess/GetNew/", parameters);
        }

        public bool SetActive(int OFF_Id, int RPA_Id, bool RPA_Active)
        {
            ResourcePriceAccessSetActiveParameter parameters = new ResourcePriceAccessSetActiveParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.RPA_Id = RPA_Id;
            parameters.RPA_Active = RPA_Active;
            
            // RPA_Active is forwarded as given; for example, SetActive(2, 9, true) sends OFF_Id 2,
            // RPA_Id 9 and RPA_Active true and returns the bool from RestCall.
            return _callerBase.RestCall<bool>("/SettingsResourcePriceAccess/SetActive/", parameters);
        }

        public bool CheckDelete(int OFF_Id, int RPA_Id)
        {
            ResourcePriceAccessCheckDeleteParameter parameters = new ResourcePriceAccessCheckDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.RPA_Id = RPA_Id;
            
            return _callerBase.RestCall<bool>("/SettingsResourcePriceAccess/CheckDelete/", parameters);
        }

        public bool Delete(int OFF_Id, int RPA_Id)
        {
            ResourcePriceAccessDeleteParameter parameters = new ResourcePriceAccessDeleteParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.RPA_Id = RPA_Id;
            
            // Delete performs no CheckDelete call of its own, so running the check first is left
            // to the caller.
            return _callerBase.RestCall<bool>("/SettingsResourcePriceAccess/Delete/", parameters);
        }

        public bool ChangeOrder(int OFF_Id, int RPA_Id, bool Up)
        {
            ResourcePriceAccessChangeOrderParameter parameters = new ResourcePriceAccessChangeOrderParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.RPA_Id = RPA_Id;
            parameters.Up = Up;
            
            // Up sets the direction of the move, and this method does not check whether the item
            // is already at an end of the order.
            return _callerBase.RestCall<bool>("/SettingsResourcePriceAccess/ChangeOrder/", parameters);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            ResourcePriceAccessChangeOrderAlphaParameter parameters = new ResourcePriceAccessChangeOrderAlphaParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.falling = falling;
            
            // Without an RPA_Id, this call is scoped only by OFF_Id and the falling flag.
            return _callerBase.RestCall<bool>("/SettingsResourcePriceAccess/ChangeOrderAlpha/", parameters);
        }

        public List<Cyritia.Main.Model.ResourcePriceAccess> Search(int OFF_Id, bool activeOnly)
        {
            ResourcePriceAccessSearchParameter parameters = new ResourcePriceAccessSearchParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.activeOnly = activeOnly;
            
            // The list is returned exactly as RestCall produces it, with no filtering here beyond
            // the activeOnly flag that is sent along.
            return _callerBase.RestCall<List<Cyritia.Main.Model.ResourcePriceAccess>>("/SettingsResourcePriceAccess/Search/", parameters);
        }

        public Cyritia.Main.Model.ResourcePriceAccess GetSingle(int OFF_Id, int RPA_Id)
        {
            ResourcePriceAccessGetSingleParameter parameters = new ResourcePriceAccessGetSingleParameter();
            parameters.OFF_Id = OFF_Id;
            parameters.RPA_Id = RPA_Id;
            
            // Both ids go into the parameter object, and the model returned by RestCall is passed
            // back unchanged.
            return _callerBase.RestCall<Cyritia.Main.Model.ResourcePriceAccess>("/SettingsResourcePriceAccess/GetSingle/", parameters);
        }

        public void Save(Cyritia.Main.Model.ResourcePriceAccess mod)
        {
            ResourcePriceAccessSaveParameter parameters = new ResourcePriceAccessSaveParameter();
            parameters.mod = mod;
            
            // The NoResult from RestCall is discarded, so Save gives its caller no result.
            _callerBase.RestCall<NoResult>("/SettingsResourcePriceAccess/Save/", parameters);
        }
    }
}
