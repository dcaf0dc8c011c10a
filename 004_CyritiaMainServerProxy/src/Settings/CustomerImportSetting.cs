/*
 * Proxies customer import settings as one list per OFF_Id. GetAll reads the list, and Save sends a
 * list back with that OFF_Id. Both wrap their arguments in a parameter object and call the
 * injected ICallerBase on a /SettingsCustomerImportSetting/ route.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class CustomerImportSetting:ICustomerImportSetting
    {
        private readonly ICallerBase _callerBase;
        public CustomerImportSetting(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public List<Model.CustomerImportSetting> GetAll( int OFF_Id)
        {
            return _callerBase.RestCall<System.Collections.Generic.List<Model.CustomerImportSetting>>("/SettingsCustomerImportSetting/GetAll/", new CustomerImportSettingGetAllParameter() {OFF_Id=OFF_Id},null);
        }
        public bool Save( int OFF_Id, System.Collections.Generic.List<Model.CustomerImportSetting> models)
        {
            // The whole list goes in one parameter object, and the bool from RestCall is returned
            // unchanged.
            return _callerBase.RestCall<bool>("/SettingsCustomerImportSetting/Save/", new CustomerImportSettingSaveParameter() {OFF_Id=OFF_Id, models=models},null);
        }
    }
}
