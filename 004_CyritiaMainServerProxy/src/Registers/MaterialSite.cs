/*
 * Relays material site register operations to a remote service. Each method builds a MaterialSite
 * parameter object from its arguments and calls RestCall on the injected ICallerBase, using a
 * fixed route under /RegistersMaterialSite/ and null as the last argument. It returns the typed
 * result unchanged. The caller reference, set in the constructor, is the only state, and no method
 * here depends on another having been called first.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers;
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Registers
{
    public class MaterialSite : IEditorDataAccess, IMaterialSite
    {
        private readonly ICallerBase _callerBase;

        /// <summary>
        /// The injected caller is stored as given and reused for every route.
        /// </summary>
        public MaterialSite(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Takes only OFF_Id, so the new record's starting values come wholly from the reply.
        /// </summary>
        public Model.MaterialSite GetNew(int OFF_Id)
        {
            return _callerBase.RestCall<Model.MaterialSite>(
                "/RegistersMaterialSite/GetNew/", new MaterialSiteGetNewParameter { OFF_Id = OFF_Id }, null);
        }
        public List<Model.MaterialSite> SetDefault(int OFF_Id, int MAS_Id)
        {
            return _callerBase.RestCall<List<Model.MaterialSite>>(
                "/RegistersMaterialSite/SetDefault/", new MaterialSiteSetDefaultParameter { OFF_Id = OFF_Id, MAS_Id = MAS_Id }, null);
        }
        /// <summary>
        /// MAS_Active is the value to send; true and false travel the same way, and the bool
        /// returned comes from the reply.
        /// </summary>
        public bool SetActive(int OFF_Id, int MAS_Id, bool MAS_Active)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersMaterialSite/SetActive/", new MaterialSiteSetActiveParameter { OFF_Id = OFF_Id, MAS_Id = MAS_Id, MAS_Active = MAS_Active }, null);
        }
        public bool CheckDelete(int OFF_Id, int MAS_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersMaterialSite/CheckDelete/", new MaterialSiteCheckDeleteParameter { OFF_Id = OFF_Id, MAS_Id = MAS_Id }, null);
        }
        public bool Delete(int OFF_Id, int MAS_Id)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersMaterialSite/Delete/", new MaterialSiteDeleteParameter { OFF_Id = OFF_Id, MAS_Id = MAS_Id }, null);
        }
        public bool ChangeOrder(int OFF_Id, int MAS_Id, bool Up)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersMaterialSite/ChangeOrder/", new MaterialSiteChangeOrderParameter { OFF_Id = OFF_Id, MAS_Id = MAS_Id, Up = Up }, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            return _callerBase.RestCall<bool>(
                "/RegistersMaterialSite/ChangeOrderAlpha/", new MaterialSiteChangeOrderAlphaParameter { OFF_Id = OFF_Id, falling = falling }, null);
        }
        public List<Model.MaterialSite> Search(int OFF_Id, bool activeOnly)
        {
            return _callerBase.RestCall<List<Model.MaterialSite>>(
                "/RegistersMaterialSite/Search/", new MaterialSiteSearchParameter { OFF_Id = OFF_Id, activeOnly = activeOnly }, null);
        }
        /// <summary>
        /// Looks up by OFF_Id and MAS_Id together; what comes back for an unknown pair depends on
        /// RestCall, not on this class.
        /// </summary>
        public Model.MaterialSite GetSingle(int OFF_Id, int MAS_Id)
        {
            return _callerBase.RestCall<Model.MaterialSite>(
                "/RegistersMaterialSite/GetSingle/", new MaterialSiteGetSingleParameter { OFF_Id = OFF_Id, MAS_Id = MAS_Id }, null);
        }
        /// <summary>
        /// The whole model goes in one parameter object, and the NoResult reply is thrown away.
        /// </summary>
        public void Save(Model.MaterialSite mod)
        {
            _callerBase.RestCall<NoResult>(
                "/RegistersMaterialSite/Save/", new MaterialSiteSaveParameter { mod = mod }, null);
        }
    }
}
