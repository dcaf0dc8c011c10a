/*
 * Proxies user account management. Every method copies its arguments into a route-specific
 * parameter object, sends it to the injected caller under the SettingsAccessUser prefix, and
 * returns the result untouched. Reads come back as a user model, DataSets, a list of
 * int-int-string tuples or a list of history rows. Writes return bool, except Save, which returns
 * an int. Several writes carry a second user id, the one marked as updating, changing or deleting,
 * next to the target user id. No state is held, and nothing here requires one call before another.
 */
using System.Data;
using Cyritia.Main.Model.Settings.AccessManager;
using Cyritia.Main.Api.Model.Parameters.Settings.Access;
using Cyritia.Main.Server.Interfaces.Settings.Access;

namespace Cyritia.Main.ServerProxy.Settings.Access;

/// <summary>
/// Inside this class the name User means the proxy, so the model type is spelled out in full
/// wherever it appears.
/// </summary>
public class User(ICallerBase callerBase) : IUser
{
    private readonly ICallerBase _callerBase = callerBase;

    public Cyritia.Main.Model.Settings.AccessManager.User GetSingle(int OFF_Id, int USR_Id)
    {
        return _callerBase.RestCall<Cyritia.Main.Model.Settings.AccessManager.User>(
        "/SettingsAccessUser/GetSingle/",
        new UserGetSingleParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
        });
    }

    /// <summary>
    /// Unlike the other reads, the user here is named by the string USR_UserId rather than the int
    /// USR_Id.
    /// </summary>
    public DataSet GetAllByUserId(int OFF_Id, string USR_UserId)
    {
        return _callerBase.RestCall<DataSet>(
        "/SettingsAccessUser/GetAllByUserId/",
        new UserGetAllByUserIdParameter()
        {
            OFF_Id = OFF_Id,
            USR_UserId = USR_UserId,
        });
    }

    /// <summary>
    /// The returned tuples carry no element names, so consumers reach the two ints and the string
    /// as Item1, Item2 and Item3.
    /// </summary>
    public List<ValueTuple<int, int, string>> GetAllEmployees(int OFF_Id)
    {
        return _callerBase.RestCall<List<ValueTuple<int, int, string>>>(
        "/SettingsAccessUser/GetAllEmployees/",
        new UserGetAllEmployeesParameter()
        {
            OFF_Id = OFF_Id,
        });
    }

    public DataSet GetPermissions(int OFF_Id, int USR_Id)
    {
        return _callerBase.RestCall<DataSet>(
        "/SettingsAccessUser/GetPermissions/",
        new UserGetPermissionsParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
        });
    }

    /// <summary>
    /// This is the only read that sends no OFF_Id, just the USR_Id.
    /// </summary>
    public DataSet GetServerApiPermissions(int USR_Id)
    {
        return _callerBase.RestCall<DataSet>(
        "/SettingsAccessUser/GetServerApiPermissions/",
        new UserGetServerApiPermissionsParameter()
        {
            USR_Id = USR_Id,
        });
    }

    /// <summary>
    /// newPassword goes into the parameter object exactly as given. It travels together with
    /// USR_RemoteAccess and the id of the user making the change.
    /// </summary>
    public bool UpdatePassword(int OFF_Id, int USR_Id, int USR_Id_UpdatedBy, bool USR_RemoteAccess, string newPassword)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessUser/UpdatePassword/",
        new UserUpdatePasswordParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
            USR_Id_UpdatedBy = USR_Id_UpdatedBy,
            USR_RemoteAccess = USR_RemoteAccess,
            newPassword = newPassword,
        });
    }

    /// <summary>
    /// UGR_Ids is assigned by reference, not copied. An empty or null array is placed in the
    /// parameter object as is.
    /// </summary>
    public bool SaveGroupMemberships(int OFF_Id, int USR_Id, int[] UGR_Ids)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessUser/SaveGroupMemberships/",
        new UserSaveGroupMembershipsParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
            UGR_Ids = UGR_Ids,
        });
    }

    /// <summary>
    /// The permissions list is likewise handed over by reference, and the bool result comes from
    /// the caller.
    /// </summary>
    public bool SavePermissions(int OFF_Id, int USR_Id, List<Permission> permissions)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessUser/SavePermissions/",
        new UserSavePermissionsParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
            permissions = permissions,
        });
    }

    /// <summary>
    /// Save sends no separate OFF_Id, only the id of the changing user and the model. It returns
    /// the int the caller yields.
    /// </summary>
    public int Save(int USR_Id_ChangedBy, Cyritia.Main.Model.Settings.AccessManager.User model)
    {
        return _callerBase.RestCall<int>(
        "/SettingsAccessUser/Save/",
        new UserSaveParameter()
        {
            USR_Id_ChangedBy = USR_Id_ChangedBy,
            model = model,
        });
    }

    /// <summary>
    /// SetUserActive and SetUserBarred share one shape: the target user, the new flag value and the
    /// id of the user making the change.
    /// </summary>
    public bool SetUserActive(int OFF_Id, int USR_Id, bool USR_Active, int USR_Id_ChangedBy)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessUser/SetUserActive/",
        new UserSetUserActiveParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
            USR_Active = USR_Active,
            USR_Id_ChangedBy = USR_Id_ChangedBy,
        });
    }

    public bool SetUserBarred(int OFF_Id, int USR_Id, bool USR_Barred, int USR_Id_ChangedBy)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessUser/SetUserBarred/",
        new UserSetUserBarredParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
            USR_Barred = USR_Barred,
            USR_Id_ChangedBy = USR_Id_ChangedBy,
        });
    }

    /// <summary>
    /// Returns the caller's list of UserHistory rows for the given office and user without further
    /// processing.
    /// </summary>
    public List<UserHistory> GetUserHistory(int OFF_Id, int USR_Id)
    {
        return _callerBase.RestCall<List<UserHistory>>(
        "/SettingsAccessUser/GetUserHistory/",
        new UserGetUserHistoryParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
        });
    }

    /// <summary>
    /// Checking and deleting are separate calls with the same three ids. DeleteUser does not invoke
    /// this check.
    /// </summary>
    public bool CheckDeleteUser(int OFF_Id, int USR_Id, int USR_Id_DeletedBy)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessUser/CheckDeleteUser/",
        new UserCheckDeleteUserParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
            USR_Id_DeletedBy = USR_Id_DeletedBy,
        });
    }

    public bool DeleteUser(int OFF_Id, int USR_Id, int USR_Id_DeletedBy)
    {
        return _callerBase.RestCall<bool>(
        "/SettingsAccessUser/DeleteUser/",
        new UserDeleteUserParameter()
        {
            OFF_Id = OFF_Id,
            USR_Id = USR_Id,
            USR_Id_DeletedBy = USR_Id_DeletedBy,
        });
    }
}
