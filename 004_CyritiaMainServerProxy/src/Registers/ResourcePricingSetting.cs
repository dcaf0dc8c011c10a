/*
 * Relays resource pricing setting register calls to a remote service. Each method copies its
 * arguments into the matching parameter object and passes it to RestCall on the injected
 * ICallerBase, with a fixed /RegistersResourcePricingSetting/ route and a null third argument. It
 * returns the typed result unchanged. Besides that caller, set in the constructor, no state is
 * kept, so calls do not depend on each other.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    /// <summary>
    /// Implements IEditorDataAccess and IResourcePricingSetting with one shared set of methods.
    /// </summary>
    public class ResourcePricingSetting : IEditorDataAccess, IResourcePricingSetting
    {
        private readonly ICallerBase _callerBase;

        public ResourcePricingSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public Model.ResourcePricingSetting GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.ResourcePricingSetting>(
                "/RegistersResourcePricingSetting/GetNew/", new ResourcePricingSettingGetNewParameter { OFF_Id = OFF_Id }, null);
        }
        /// <summary>
        /// Returns a list of settings rather than a bool, like SetDefault in most editor proxies of
        /// this folder but unlike Product.
        /// </summary>
        public List<Model.ResourcePricingSetting> SetDefault(int OFF_Id, int RPS_Id)
        {
            return _callerBase.RestCall<List<Model.ResourcePricingSetting>>(
                "/RegistersResourcePricingSetting/SetDefault/", new ResourcePricingSettingSetDefaultParameter { OFF_Id = OFF_Id, RPS_Id = RPS_Id }, null);
        }
        public bool SetActive(int OFF_Id, int RPS_Id, bool RPS_Active)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersResourcePricingSetting/SetActive/", new ResourcePricingSettingSetActiveParameter { OFF_Id = OFF_Id, RPS_Id = RPS_Id, RPS_Active = RPS_Active }, null);
        }
        /// <summary>
        /// CheckDelete's answer is only handed back to the caller; Delete sends its own request and
        /// does not consult it.
        /// </summary>
        public bool CheckDelete(int OFF_Id, int RPS_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersResourcePricingSetting/CheckDelete/", new ResourcePricingSettingCheckDeleteParameter { OFF_Id = OFF_Id, RPS_Id = RPS_Id }, null);
        }
        public bool Delete(int OFF_Id, int RPS_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersResourcePricingSetting/Delete/", new ResourcePricingSettingDeleteParameter { OFF_Id = OFF_Id, RPS_Id = RPS_Id }, null);
        }
        /// <summary>
        /// Sends one RPS_Id with the Up flag, whereas ChangeOrderAlpha sends no record id, only the
        /// falling flag.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int RPS_Id, bool Up)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersResourcePricingSetting/ChangeOrder/", new ResourcePricingSettingChangeOrderParameter { OFF_Id = OFF_Id, RPS_Id = RPS_Id, Up = Up }, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersResourcePricingSetting/ChangeOrderAlpha/", new ResourcePricingSettingChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);
        }
        /// <summary>
        /// activeOnly is passed through, with no filtering done here.
        /// </summary>
        public List<Model.ResourcePricingSetting> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.ResourcePricingSetting>>(
                "/RegistersResourcePricingSetting/Search/", new ResourcePricingSettingSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);
        }
        public Model.ResourcePricingSetting GetSingle(int OFF_Id, int RPS_Id)
        {
            return _callerBase.RestCall<Model.ResourcePricingSetting>(
                "/RegistersResourcePricingSetting/GetSingle/", new ResourcePricingSettingGetSingleParameter { OFF_Id = OFF_Id, RPS_Id = RPS_Id }, null);
        }
        /// <summary>
        /// The whole model is sent and the NoResult reply is dropped, so nothing comes back to
        /// check.
        /// </summary>
        public void Save(Model.ResourcePricingSetting mod)
        {
            _callerBase.RestCall<NoResult>(
                "/RegistersResourcePricingSetting/Save/", new ResourcePricingSettingSaveParameter { mod = mod }, null);
        }
    }
}
