/*
 * Forwards the PackageIdExtension operations to the injected ICallerBase, one literal route per
 * method under /SettingsPackageIdExtension/. Arguments are copied into a per-method parameter
 * object, and the typed RestCall reply is returned. Save is the exception, since it discards its
 * reply. No state is kept apart from the caller, so calls are independent of each other.
 */
using System.Collections.Generic;
using System.Net.Http.Json;
using System.Text.Json;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class PackageIdExtension : IEditorDataAccess, IPackageIdExtension
    {
        /// <summary>
        /// This is the single collaborator, and it is never reassigned after construction.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public PackageIdExtension(ICallerBase callerBase)
        {
            // The caller is stored without validation, so passing null defers the failure to the
            // first request.
            _callerBase = callerBase;
        }

        /// <summary>
        /// The Model. prefix is needed because the simple name PackageIdExtension resolves to this
        /// proxy class within its own body.
        /// </summary>
        public Model.PackageIdExtension GetNew(int OFF_Id)
        {
            PackageIdExtensionGetNewParameter parm = new PackageIdExtensionGetNewParameter() { OFF_Id = OFF_Id };
            return _callerBase.RestCall<Model.PackageIdExtension>("/SettingsPackageIdExtension/GetNew/" + "", parm, null);
        }
        public bool SetActive(int OFF_Id, int PIE_Id, bool PIE_Active)
        {
            PackageIdExtensionSetActiveParameter parm = new PackageIdExtensionSetActiveParameter() { OFF_Id = OFF_Id, PIE_Id = PIE_Id, PIE_Active = PIE_Active };
            // The reply is returned as a bool. No local item is updated, so callers holding an
            // earlier Search result keep their old data.
            return _callerBase.RestCall<bool>("/SettingsPackageIdExtension/SetActive/" + "", parm, null);
        }
        public bool CheckDelete(int OFF_Id, int PIE_Id)
        {
            PackageIdExtensionCheckDeleteParameter parm = new PackageIdExtensionCheckDeleteParameter() { OFF_Id = OFF_Id, PIE_Id = PIE_Id };
            return _callerBase.RestCall<bool>("/SettingsPackageIdExtension/CheckDelete/" + "", parm, null);
        }
        public bool Delete(int OFF_Id, int PIE_Id)
        {
            PackageIdExtensionDeleteParameter parm = new PackageIdExtensionDeleteParameter() { OFF_Id = OFF_Id, PIE_Id = PIE_Id };
            // Uses the same two ids as CheckDelete, but the two calls are independent here.
            return _callerBase.RestCall<bool>("/SettingsPackageIdExtension/Delete/" + "", parm, null);
        }
        public bool ChangeOrder(int OFF_Id, int PIE_Id, bool Up)
        {
            PackageIdExtensionChangeOrderParameter parm = new PackageIdExtensionChangeOrderParameter() { OFF_Id = OFF_Id, PIE_Id = PIE_Id, Up = Up };
            // Up is passed through unchanged, and the direction is not checked here.
            return _callerBase.RestCall<bool>("/SettingsPackageIdExtension/ChangeOrder/" + "", parm, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            PackageIdExtensionChangeOrderAlphaParameter parm = new PackageIdExtensionChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling };
            return _callerBase.RestCall<bool>("/SettingsPackageIdExtension/ChangeOrderAlpha/" + "", parm, null);
        }
        public List<Model.PackageIdExtension> Search(int OFF_Id, bool activeOnly)
        {
            PackageIdExtensionSearchParameter parm = new PackageIdExtensionSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly };
            return _callerBase.RestCall<List<Model.PackageIdExtension>>("/SettingsPackageIdExtension/Search/" + "", parm, null);
        }
        public Model.PackageIdExtension GetSingle(int OFF_Id, int PIE_Id)
        {
            PackageIdExtensionGetSingleParameter parm = new PackageIdExtensionGetSingleParameter() { OFF_Id = OFF_Id, PIE_Id = PIE_Id };
            // Returns the single item exactly as the reply provides it.
            return _callerBase.RestCall<Model.PackageIdExtension>("/SettingsPackageIdExtension/GetSingle/" + "", parm, null);
        }
        public void Save(Model.PackageIdExtension mod)
        {
            PackageIdExtensionSaveParameter parm = new PackageIdExtensionSaveParameter() { mod = mod };
            // The reply is typed as NoResult and not returned.
            _callerBase.RestCall<NoResult>("/SettingsPackageIdExtension/Save/" + "", parm, null);
        }
    }
}
