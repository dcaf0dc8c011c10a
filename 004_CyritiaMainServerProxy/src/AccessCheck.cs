/*
 * Sends the alter-permission check for an OFF_Id to the server's AccessCheck endpoint through the
 * injected caller and returns the boolean that the server replies with.
 */
using System.Net.Http;
using Cyritia.Main.Api.Model.Parameters;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Utility;

namespace Cyritia.Main.ServerProxy;

public class AccessCheck : IAccessCheck
{
    private readonly ICallerBase _callerBase;

    public AccessCheck(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public bool CheckAlterPermission(int OFF_Id)
    {
        return _callerBase.RestCall<bool>("/AccessCheck/CheckAlterPermission/", new AccessCheckCheckAlterPermissionParameter{ OFF_Id = OFF_Id}, null);
    }    
}
