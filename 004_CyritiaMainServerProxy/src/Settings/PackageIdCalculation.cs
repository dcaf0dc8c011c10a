/*
 * Maps each PackageIdCalculation operation to a call on the injected ICallerBase under the literal
 * route prefix /SettingsPackageIdCalculation/. Each method wraps its arguments in a matching
 * parameter object and returns the RestCall reply as its result. Unlike the POD settings proxies,
 * there is no SetDefault here. The class keeps no state besides the caller.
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
    public class PackageIdCalculation : IEditorDataAccess, IPackageIdCalculation
    {
        /// <summary>
        /// Assigned only in the constructor, and shared by every method of this instance.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public PackageIdCalculation(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// The result type is written Model.PackageIdCalculation because inside this class the bare
        /// name refers to the proxy class itself, not the model.
        /// </summary>
        public Model.PackageIdCalculation GetNew(int OFF_Id)
        {
            PackageIdCalculationGetNewParameter parm = new PackageIdCalculationGetNewParameter() { OFF_Id = OFF_Id };
            return _callerBase.RestCall<Model.PackageIdCalculation>("/SettingsPackageIdCalculation/GetNew/" + "", parm, null);
        }
        public bool SetActive(int OFF_Id, int PCA_Id, bool PCA_Active)
        {
            PackageIdCalculationSetActiveParameter parm = new PackageIdCalculationSetActiveParameter() { OFF_Id = OFF_Id, PCA_Id = PCA_Id, PCA_Active = PCA_Active };
            // The PCA_Active value is sent as given, so the same method both activates and
            // deactivates.
            return _callerBase.RestCall<bool>("/SettingsPackageIdCalculation/SetActive/" + "", parm, null);
        }
        public bool CheckDelete(int OFF_Id, int PCA_Id)
        {
            PackageIdCalculationCheckDeleteParameter parm = new PackageIdCalculationCheckDeleteParameter() { OFF_Id = OFF_Id, PCA_Id = PCA_Id };
            return _callerBase.RestCall<bool>("/SettingsPackageIdCalculation/CheckDelete/" + "", parm, null);
        }
        public bool Delete(int OFF_Id, int PCA_Id)
        {
            PackageIdCalculationDeleteParameter parm = new PackageIdCalculationDeleteParameter() { OFF_Id = OFF_Id, PCA_Id = PCA_Id };
            // Delete does not call CheckDelete first, so any check before deleting has to be made
            // by the caller.
            return _callerBase.RestCall<bool>("/SettingsPackageIdCalculation/Delete/" + "", parm, null);
        }
        public bool ChangeOrder(int OFF_Id, int PCA_Id, bool Up)
        {
            PackageIdCalculationChangeOrderParameter parm = new PackageIdCalculationChangeOrderParameter() { OFF_Id = OFF_Id, PCA_Id = PCA_Id, Up = Up };
            return _callerBase.RestCall<bool>("/SettingsPackageIdCalculation/ChangeOrder/" + "", parm, null);
        }
        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            PackageIdCalculationChangeOrderAlphaParameter parm = new PackageIdCalculationChangeOrderAlphaParameter() { OFF_Id = OFF_Id, falling = falling };
            // Sends only OFF_Id and falling, with no PCA_Id, so no single item is singled out.
            return _callerBase.RestCall<bool>("/SettingsPackageIdCalculation/ChangeOrderAlpha/" + "", parm, null);
        }
        public List<Model.PackageIdCalculation> Search(int OFF_Id, bool activeOnly)
        {
            PackageIdCalculationSearchParameter parm = new PackageIdCalculationSearchParameter() { OFF_Id = OFF_Id, activeOnly = activeOnly };
            // The list comes straight from the reply, with the Model-qualified element type for
            // the same naming reason as GetNew.
            return _callerBase.RestCall<List<Model.PackageIdCalculation>>("/SettingsPackageIdCalculation/Search/" + "", parm, null);
        }
        public Model.PackageIdCalculation GetSingle(int OFF_Id, int PCA_Id)
        {
            PackageIdCalculationGetSingleParameter parm = new PackageIdCalculationGetSingleParameter() { OFF_Id = OFF_Id, PCA_Id = PCA_Id };
            return _callerBase.RestCall<Model.PackageIdCalculation>("/SettingsPackageIdCalculation/GetSingle/" + "", parm, null);
        }
        public void Save(Model.PackageIdCalculation mod)
        {
            PackageIdCalculationSaveParameter parm = new PackageIdCalculationSaveParameter() { mod = mod };
            // Save only hands the model over, and the NoResult reply is ignored.
            _callerBase.RestCall<NoResult>("/SettingsPackageIdCalculation/Save/" + "", parm, null);
        }
    }
}
