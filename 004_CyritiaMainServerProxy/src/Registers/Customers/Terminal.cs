/*
 * Forwards login checks, password updates and login-setting lookups to the injected caller. Each
 * becomes a new parameter object on a literal route under /RegistersCustomersTerminal/, and
 * RestCall's result is returned unchanged.
 */
using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters.Registers.Customers;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Registers.Customers;
using Cyritia.Main.ServerProxy;
using System;

namespace Cyritia.Main.ServerProxy.Registers.Customers
{
    public class Terminal : ITerminal
    {
        private readonly ICallerBase _callerBase;
        public Terminal(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        /// <summary>
        /// Username and Password are placed on the parameter object as given, and the DataSet that
        /// comes back is not examined here.
        /// </summary>
        public System.Data.DataSet CheckLogin(int OFF_Id, string Username, string Password)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/RegistersCustomersTerminal/CheckLogin/", new TerminalCheckLoginParameter() { OFF_Id = OFF_Id, Username = Username, Password = Password });
            
        }

        /// <summary>
        /// The new password is keyed by HUB_Id, while the two login calls take a user name instead.
        /// </summary>
        public Boolean UpdatePassword(int OFF_Id, int HUB_Id, string newPassword)
        {
            return _callerBase.RestCall<Boolean>("/RegistersCustomersTerminal/UpdatePassword/", new TerminalUpdatePasswordParameter() { OFF_Id = OFF_Id, HUB_Id = HUB_Id, newPassword = newPassword });
            
        }

        public System.Data.DataSet GetLoginSettings(int OFF_Id, string username)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/RegistersCustomersTerminal/GetLoginSettings/", new TerminalGetLoginSettingsParameter() { OFF_Id = OFF_Id, username = username });
            
        }

    }
}
