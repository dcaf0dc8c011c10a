/*
 * Proxies two binary program installation operations. One fetches the full list for an OFF_Id, and
 * the other sends a list back together with that OFF_Id. Each wraps its arguments in a parameter
 * object and calls the injected ICallerBase with a /SettingsBinaryProgramInstallation/ route.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class BinaryProgramInstallation:IBinaryProgramInstallation
    {
        private readonly ICallerBase _callerBase;
        public BinaryProgramInstallation(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public List<Model.BinaryProgramInstallation> GetAllBinaryProgramInstallations( int OFF_Id)
        {
            return _callerBase.RestCall<System.Collections.Generic.List<Model.BinaryProgramInstallation>>("/SettingsBinaryProgramInstallation/GetAllBinaryProgramInstallations/", new BinaryProgramInstallationGetAllBinaryProgramInstallationsParameter() {OFF_Id=OFF_Id},null);
        }
        public bool SaveBinaryProgramInstallations( int OFF_Id, System.Collections.Generic.List<Model.BinaryProgramInstallation> models)
        {
            // The list is sent whole in one call, and the bool comes straight from RestCall.
            return _callerBase.RestCall<bool>("/SettingsBinaryProgramInstallation/SaveBinaryProgramInstallations/", new BinaryProgramInstallationSaveBinaryProgramInstallationsParameter() {OFF_Id=OFF_Id, models=models},null);
        }
    }
}
