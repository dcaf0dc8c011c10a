/*
 * Forwards each logon operation to a remote server as a REST call through the injected caller,
 * wrapping the arguments in a matching parameter object and returning the deserialized reply.
 * Every method calls a path of the form "/Logon/<method name>/", so changing a method name does
 * not move its endpoint unless the string is changed too. The class keeps no state besides the
 * caller it is given.
 */
using System.Data;

using Cyritia.Main.Api.Model.Models;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Model.Authentication;

namespace Cyritia.Main.ServerProxy;

public class Logon : ILogon
{
    /// <summary>
    /// The only dependency, supplied through the constructor and shared by all calls; this class
    /// does no network work itself.
    /// </summary>
    private readonly ICallerBase _callerBase;
    public Logon(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public System.Data.DataSet CheckLogin(int OFF_Id, string? USR_UserId, string? password, bool remoteAccess)
    {
        return _callerBase.RestCall<System.Data.DataSet>("/Logon/CheckLogin/", new LogonCheckLoginParameter() { OFF_Id = OFF_Id, USR_UserId = USR_UserId, password = password, remoteAccess = remoteAccess });
    }

    public System.Data.DataSet CheckLoginWithExternalAuthentication(int OFF_Id, string? USR_UserId, string? WSE_Comment)
    {
        return _callerBase.RestCall<System.Data.DataSet>("/Logon/CheckLoginWithExternalAuthentication/", new LogonCheckLoginWithExternalAuthenticationParameter() { OFF_Id = OFF_Id, USR_UserId = USR_UserId, WSE_Comment = WSE_Comment });
    }

    public string GetOfficeVersion(int OFF_Id)
    {
        return _callerBase.RestCall<string>("/Logon/GetOfficeVersion/", new LogonGetOfficeVersionParameter() { OFF_Id = OFF_Id });
    }

    public AuthenticationProvider GetAuthenticationProviders()
    {
        // An empty parameter object is still sent, because the endpoint takes no arguments.
        return _callerBase.RestCall<AuthenticationProvider>("/Logon/GetAuthenticationProviders/", new LogonGetAuthenticationProvidersParameter());
    }

    public AuthenticationConfiguration? GetAuthenticationConfiguration()
    {
        // The nullable type argument lets an empty server reply come back as null instead of a
        // configuration.
        return _callerBase.RestCall<AuthenticationConfiguration?>("/Logon/GetAuthenticationConfiguration/", new LogonGetAuthenticationConfigurationParameter());
    }

    public bool IsStrongPassword(string? password)
    {
        return _callerBase.RestCall<bool>("/Logon/IsStrongPassword/", new LogonIsStrongPasswordParameter() { password = password });
    }

    public bool PerformDBMaintenance(int OFF_Id)
    {
        return _callerBase.RestCall<bool>("/Logon/PerformDBMaintenance/", new LogonPerformDBMaintenanceParameter() { OFF_Id = OFF_Id });
    }


}
