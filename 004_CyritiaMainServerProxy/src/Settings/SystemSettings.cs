/*
 * Forwards system setting operations to an injected caller, one fixed route per method under
 * /SettingsSystemSettings/. Each method copies its arguments into a new parameter object and
 * passes it to RestCall typed to its return value. Every method except Save hands the result back;
 * Save discards it. Most methods take an office id. GetTimeZoneId, IsAzureSQLServer and
 * SetUpdateServerAndDownloadFolder take none, and Save sends only the model. The caller set in the
 * constructor is the only state.
 */
using System.Collections.Generic;
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Settings;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings;

namespace Cyritia.Main.ServerProxy.Settings
{
    public class SystemSettings : Model.IEditorDataAccess, ISystemSettings
    {
        /// <summary>
        /// Assigned once by the constructor and read by every method; never reassigned.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public SystemSettings(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Only the office id is sent; the SystemSetting that RestCall returns goes straight to the
        /// caller, and no copy is kept here.
        /// </summary>
        public SystemSetting GetNew(int OFF_Id)
        {
            SystemSettingsGetNewParameter param = new SystemSettingsGetNewParameter
                                                      {
                                                          OFF_Id = OFF_Id
                                                      };
            return _callerBase.RestCall<SystemSetting>("/SettingsSystemSettings/GetNew/", param);
        }

        /// <summary>
        /// SYS_Id and SYS_Active are copied under their own names; the bool result is passed
        /// through.
        /// </summary>
        public bool SetActive(int OFF_Id, int SYS_Id, bool SYS_Active)
        {
            SystemSettingsSetActiveParameter param = new SystemSettingsSetActiveParameter
                                                         {
                                                             OFF_Id = OFF_Id,
                                                             SYS_Id = SYS_Id,
                                                             SYS_Active = SYS_Active
                                                         };
            return _callerBase.RestCall<bool>("/SettingsSystemSettings/SetActive/", param);
        }


        public bool CheckDelete(int OFF_Id, int SYS_Id)
        {
            // The empty () before the initializer is optional in C# and changes nothing.
            SystemSettingsCheckDeleteParameter param = new SystemSettingsCheckDeleteParameter()
                                                           {
                                                               OFF_Id = OFF_Id,
                                                               SYS_Id = SYS_Id
                                                           };
            return _callerBase.RestCall<bool>("/SettingsSystemSettings/CheckDelete/", param);
        }

        public bool Delete(int OFF_Id, int SYS_Id)
        {
            SystemSettingsDeleteParameter param = new SystemSettingsDeleteParameter
                                                      {
                                                          OFF_Id = OFF_Id,
                                                          SYS_Id = SYS_Id
                                                      };
            // The $ prefix has no placeholders, so the route is the same fixed text as a plain
            // literal.
            return _callerBase.RestCall<bool>($"/SettingsSystemSettings/Delete/", param);
        }

        /// <summary>
        /// Uses capital Up, while ChangeOrderAlpha uses lower-case falling; each matches the
        /// property name on its own parameter class.
        /// </summary>
        public bool ChangeOrder(int OFF_Id, int SYS_Id, bool Up)
        {
            SystemSettingsChangeOrderParameter param = new SystemSettingsChangeOrderParameter
                                                           {
                                                               OFF_Id = OFF_Id,
                                                               SYS_Id = SYS_Id,
                                                               Up = Up
                                                           };
            return _callerBase.RestCall<bool>($"/SettingsSystemSettings/ChangeOrder/", param);
        }

        public bool ChangeOrderAlpha(int OFF_Id, bool falling)
        {
            SystemSettingsChangeOrderAlphaParameter param = new SystemSettingsChangeOrderAlphaParameter
                                                                {
                                                                    OFF_Id = OFF_Id, 
                                                                    falling = falling
                                                                };
            return _callerBase.RestCall<bool>("/SettingsSystemSettings/ChangeOrderAlpha/", param);
        }

        /// <summary>
        /// activeOnly is forwarded as given; the list comes back typed by RestCall's type argument.
        /// </summary>
        public List<SystemSetting> Search(int OFF_Id, bool activeOnly)
        {
            SystemSettingsSearchParameter param = new SystemSettingsSearchParameter
                                                      {
                                                          OFF_Id = OFF_Id,
                                                          activeOnly = activeOnly
                                                      };
            return _callerBase.RestCall<List<SystemSetting>>("/SettingsSystemSettings/Search/", param);
        }

        /// <summary>
        /// Takes only the office id, unlike GetSingle in the other settings classes here, which
        /// also take a record id; the parameter object carries just OFF_Id.
        /// </summary>
        public SystemSetting GetSingle(int OFF_Id)
        {
            SystemSettingsGetSingleParameter param = new SystemSettingsGetSingleParameter
                                                         {
                                                             OFF_Id = OFF_Id
                                                         };
            return _callerBase.RestCall<SystemSetting>("/SettingsSystemSettings/GetSingle/", param);
        }

        public string GetTimeZoneId()
        {
            // The parameter object is sent empty, as every RestCall in these classes receives one;
            // the returned string reaches the caller unchanged.
            SystemSettingsGetTimeZoneIdParameter param = new SystemSettingsGetTimeZoneIdParameter();
            return _callerBase.RestCall<string>("/SettingsSystemSettings/GetTimeZoneId/", param);
        }

        public bool IsAzureSQLServer()
        {
            // Also sends an empty parameter object; the bool from the call is returned as is.
            SystemSettingsIsAzureSQLServerParameter param = new SystemSettingsIsAzureSQLServerParameter();
            return _callerBase.RestCall<bool>("/SettingsSystemSettings/IsAzureSQLServer/", param);
        }

        public void Save(SystemSetting mod)
        {
            SystemSettingsSaveParameter param = new SystemSettingsSaveParameter
                                                    {
                                                        mod = mod
                                                    };
            // Typed as NoResult and discarded, so Save returns nothing.
            _callerBase.RestCall<NoResult>("/SettingsSystemSettings/Save/", param);
        }

        public bool SetUpdateServerAndDownloadFolder(string SYS_UpdateServer, string SYS_UpdateDownloadFolder)
        {
            // No office id is involved: only the two strings are copied into the parameter object,
            // so nothing in this request names an office.
            SystemSettingsSetUpdateServerAndDownloadFolderParameter param =
                new SystemSettingsSetUpdateServerAndDownloadFolderParameter
                    {
                        SYS_UpdateServer = SYS_UpdateServer,
                        SYS_UpdateDownloadFolder = SYS_UpdateDownloadFolder
                    };
            return _callerBase.RestCall<bool>("/SettingsSystemSettings/SetUpdateServerAndDownloadFolder/", param);
        }
    }
}
