/*
 * Declares login checks by password or by external authentication. It also reads the office
 * version and the authentication setup, tests password strength and runs a maintenance call.
 */
using System.Data;

using Cyritia.Main.Model.Authentication;

namespace Cyritia.Main.Server.Interfaces;

public interface ILogon
{
    /// <summary>
    /// Returns a DataSet, not a bool. The remoteAccess flag is passed with the credentials.
    /// </summary>
    DataSet CheckLogin(int OFF_Id, string USR_UserId, string password, bool remoteAccess);

    DataSet CheckLoginWithExternalAuthentication(int OFF_Id, string USR_UserId, string WSE_Comment);

    string GetOfficeVersion(int OFF_Id);

    AuthenticationProvider GetAuthenticationProviders();

    AuthenticationConfiguration GetAuthenticationConfiguration();

    bool IsStrongPassword(string password);

    bool PerformDBMaintenance(int OFF_Id);
}
