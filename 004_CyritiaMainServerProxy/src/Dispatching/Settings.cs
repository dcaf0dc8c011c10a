/*
 * Reads, saves and deletes dock settings through the injected ICallerBase. Each call is keyed by
 * OFF_Id and USR_Id and routed to /DispatchingSettings/<method name>/.
 */
#region Using Directives
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Interfaces;
using System.Data;
#endregion
namespace Cyritia.Main.ServerProxy.Dispatching
{
    public class Settings : ISettings
    {
        private readonly ICallerBase _callerBase;
        public Settings(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public DataSet GetDockSettings(int OFF_Id, int USR_Id)
        {
            return _callerBase.RestCall<DataSet>("/DispatchingSettings/GetDockSettings/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.SettingsGetDockSettingsParameter
                {
                    OFF_Id = OFF_Id, USR_Id = USR_Id
                });
        }

        /// <summary>
        /// USD_Object is typed object, so whatever instance is passed is placed on the parameter as
        /// it is, and how it gets carried is left to RestCall. The three strings are forwarded
        /// without checks and may be null.
        /// </summary>
        public bool SaveDockSettings(int OFF_Id, int USR_Id, string USD_Setting, object USD_Object, string USD_AvalonDock, string USD_TelerikDock)
        {
            return _callerBase.RestCall<bool>("/DispatchingSettings/SaveDockSettings/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.SettingsSaveDockSettingsParameter
                {
                    OFF_Id = OFF_Id, USR_Id = USR_Id, USD_Setting = USD_Setting, USD_Object = USD_Object, USD_AvalonDock = USD_AvalonDock, USD_TelerikDock = USD_TelerikDock
                });
        }

        /// <summary>
        /// Returns the bool from RestCall&lt;bool&gt;. Nothing here reloads or clears any local
        /// copy of the settings.
        /// </summary>
        public bool DeleteDockSettings(int OFF_Id, int USR_Id)
        {
            return _callerBase.RestCall<bool>("/DispatchingSettings/DeleteDockSettings/",
                new Cyritia.Main.Api.Model.Parameters.Dispatching.SettingsDeleteDockSettingsParameter
                {
                    OFF_Id = OFF_Id, USR_Id = USR_Id
                });
        }
    }
}
