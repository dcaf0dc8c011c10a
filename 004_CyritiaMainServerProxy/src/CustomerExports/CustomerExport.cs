/*
 * Saves a CustomerExportSetting by sending it to the injected caller on
 * "/CustomerExportsCustomerExport/Save/". It returns the int that the call yields, and the setting
 * object goes into the parameter as given.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.CustomerExports;
using Cyritia.Main.Api.Model.Parameters.CustomerExports;

namespace Cyritia.Main.ServerProxy.CustomerExports {
    public class CustomerExport : ICustomerExport {
        private readonly ICallerBase _callerBase;

        public CustomerExport(ICallerBase callerBase) {
            _callerBase = callerBase;
        }

        public int Save(CustomerExportSetting ces) {
            return _callerBase.RestCall<int>("/CustomerExportsCustomerExport/Save/", new CustomerExportSaveParameter
            {
ces = ces, 
            });
        }
    }
}
