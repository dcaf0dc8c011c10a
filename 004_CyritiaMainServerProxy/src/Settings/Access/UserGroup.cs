/*
 * Proxies single user-group reads and writes. Each method copies its arguments into a parameter
 * object and sends it to the injected caller under the SettingsAccessUserGroup prefix. It returns
 * the DataSet, int or bool the caller yields.
 */
using System.Data;
using Cyritia.Main.Model.Settings.AccessManager;
using Cyritia.Main.Api.Model.Parameters.Settings.Access;
using Cyritia.Main.Server.Interfaces.Settings.Access;

namespace Cyritia.Main.ServerProxy.Settings.Access;

public class UserGroup(ICallerBase callerBase) : IUserGroup
{
    private readonly ICallerBase _callerBase = callerBase;

    public DataSet GetSingle(int OFF_Id, int UGR_Id)
    {
        return _callerBase.RestCall<DataSet>(
        "/SettingsAccessUserGroup/GetSingle/",
        new UserGroupGetSingleParameter()
        {
            OFF_Id = OFF_Id,
            UGR_Id = UGR_Id,
        });
    }

    /// <summary>
    /// UGR_Id, UGR_Name and UGR_Descr are sent together. The int result is the caller's answer,
    /// returned without change.
    /// </summary>
    public int Save(int OFF_Id, int UGR_Id, string UGR_Name, string UGR_Descr)
    {
        return _callerBase.RestCall<int>(
        "/SettingsAccessUserGroup/Save/",
        new UserGroupSaveParameter()
        {
            OFF_Id = OFF_Id,
            UGR_Id = UGR_Id,
            UGR_Name = UGR_Name,
            UGR_Descr = UGR_Descr,
        });
    }

    /// <summary>
    /// Mirrors the user-level GetPermissions, but keyed on UGR_Id instead of USR_Id.
    /// </summary>
    public DataSet GetPermissions(int OFF_Id, int UGR_Id)
    {
        return _callerBase.RestCall<DataSet>(
        "/SettingsAccessUserGroup/GetPermissions/",
        new UserGroupGetPermissionsParameter()
        {
            OFF_Id = OFF_Id,
            UGR_Id = UGR_Id,
        });
    }

    /// <summary>
    /// The Permissions list is the same reference passed in. It is not copied, so changes made to
    /// it after the call are not isolated from the parameter object.
    /// </summary>
    public bool SavePermissions(int OFF_Id, int UGR_Id, List<Permission> Permissions)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessUserGroup/SavePermissions/",
        new UserGroupSavePermissionsParameter()
        {
            OFF_Id = OFF_Id,
            UGR_Id = UGR_Id,
            Permissions = Permissions,
        });
    }
}
