/*
 * Forwards each login and password-token request to the injected caller as one route string plus a
 * parameter object whose properties copy the method arguments one to one. The class holds nothing
 * but that caller, so its methods need no call order on this side. Each result is whatever
 * RestCall returns for the requested type: DataSet, bool or string.
 */
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Web.Login;
using Cyritia.Main.Api.Model.Parameters.Web.Login;
using System.Data;
using System;

namespace Cyritia.Main.ServerProxy.Web.Login
{
    public class Login : ILogin
    {
        /// <summary>
        /// All seven methods share this caller, and each route is /WebLoginLogin/ followed by the
        /// method name and a trailing slash.
        /// </summary>
        private readonly ICallerBase _callerBase;

        public Login(ICallerBase callerBase)
        {
            _callerBase = callerBase;
        }

        public System.Data.DataSet CheckLogin(int OFF_Id, string Application, string UserName, string Password)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebLoginLogin/CheckLogin/", new LoginCheckLoginParameter() { OFF_Id = OFF_Id, Application = Application, UserName = UserName, Password = Password });
        }

        public System.Data.DataSet GetExtraMenus(int IOS_Id, int OFF_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebLoginLogin/GetExtraMenus/", new LoginGetExtraMenusParameter() { IOS_Id = IOS_Id, OFF_Id = OFF_Id });
        }

        public System.Data.DataSet GetChangePasswordToken(int OFF_Id, string CPT_Application, string emailAddress)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebLoginLogin/GetChangePasswordToken/", new LoginGetChangePasswordTokenParameter() { OFF_Id = OFF_Id, CPT_Application = CPT_Application, emailAddress = emailAddress });
        }

        /// <summary>
        /// Returns the caller's bool as is; the Guid goes out unchanged together with OFF_Id and
        /// CPT_Application.
        /// </summary>
        public bool ValidatePasswordToken(int OFF_Id, string CPT_Application, Guid guid)
        {
            return _callerBase.RestCall<bool>("/WebLoginLogin/ValidatePasswordToken/", new LoginValidatePasswordTokenParameter() { OFF_Id = OFF_Id, CPT_Application = CPT_Application, guid = guid });
        }

        public System.Data.DataSet FetchSalt(int OFF_Id, string Application, string EmailAddress)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebLoginLogin/FetchSalt/", new LoginFetchSaltParameter() { OFF_Id = OFF_Id, Application = Application, EmailAddress = EmailAddress });
        }

        /// <summary>
        /// Sends newPassword in the parameter object exactly as given, does no hashing or checking
        /// of its own, and returns the caller's string result.
        /// </summary>
        public string ChangePasswordWithToken(int OFF_Id, string CPT_Application, Guid guid, string newPassword)
        {
            return _callerBase.RestCall<string>("/WebLoginLogin/ChangePasswordWithToken/", new LoginChangePasswordWithTokenParameter() { OFF_Id = OFF_Id, CPT_Application = CPT_Application, guid = guid, newPassword = newPassword });
        }

        public System.Data.DataSet FetchSaltFromCRE_Id(int OFF_Id, int CRE_Id)
        {
            return _callerBase.RestCall<System.Data.DataSet>("/WebLoginLogin/FetchSaltFromCRE_Id/", new LoginFetchSaltFromCRE_IdParameter() { OFF_Id = OFF_Id, CRE_Id = CRE_Id });
        }
    }
}
