/*
 * Proxies office-wide access listings and group deletion. Each method copies OFF_Id, plus UGR_Id
 * where present, into its own parameter object. It sends that to the injected caller under the
 * SettingsAccessAccessManager prefix and returns the DataSet or bool the caller yields.
 */
using System.Data;
using Cyritia.Main.Api.Model.Parameters.Settings.Access;
using Cyritia.Main.Server.Interfaces.Settings.Access;

namespace Cyritia.Main.ServerProxy.Settings.Access;

public class AccessManager(ICallerBase callerBase) : IAccessManager
{
    private readonly ICallerBase _callerBase = callerBase;

    /// <summary>
    /// The user and group listings both key only on OFF_Id.
    /// </summary>
    public DataSet GetAllUsers(int OFF_Id)
    {
        return _callerBase.RestCall<DataSet>(
        "/SettingsAccessAccessManager/GetAllUsers/",
        new AccessManagerGetAllUsersParameter()
        {
            OFF_Id = OFF_Id,
        });
    }

    public DataSet GetAllGroups(int OFF_Id)
    {
        return _callerBase.RestCall<DataSet>(
        "/SettingsAccessAccessManager/GetAllGroups/",
        new AccessManagerGetAllGroupsParameter()
        {
            OFF_Id = OFF_Id,
        });
    }

    /// <summary>
    /// DeleteGroup does not call CheckDeleteGroup first. The two are independent round trips, so
    /// any check must be made by the calling code beforehand.
    /// </summary>
    public bool DeleteGroup(int OFF_Id, int UGR_Id)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessAccessManager/DeleteGroup/",
        new AccessManagerDeleteGroupParameter()
        {
            OFF_Id = OFF_Id,
            UGR_Id = UGR_Id,
        });
    }

    public bool CheckDeleteGroup(int OFF_Id, int UGR_Id)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessAccessManager/CheckDeleteGroup/",
        new AccessManagerCheckDeleteGroupParameter()
        {
            OFF_Id = OFF_Id,
            UGR_Id = UGR_Id,
        });
    }
}
