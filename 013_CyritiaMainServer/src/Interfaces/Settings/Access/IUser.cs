/*
 * Contract for reading, saving, activating, barring and deleting an office's users, and for their
 * passwords, group memberships, permissions, employee links and change history.
 */
using System.Data;
using Cyritia.Main.Model.Settings.AccessManager;

namespace Cyritia.Main.Server.Interfaces.Settings.Access
{
    public interface IUser
    {
        User GetSingle(int OFF_Id, int USR_Id);
        /// <summary>
        /// Looks users up by the string USR_UserId rather than by the numeric USR_Id used by the
        /// other members.
        /// </summary>
        DataSet GetAllByUserId(int OFF_Id, string USR_UserId);
        /// <summary>
        /// Returns employees as a named tuple list rather than as a DataSet or model type.
        /// </summary>
        List<(int OFF_Id, int EMP_Id, string EMP_Name)> GetAllEmployees(int OFF_Id);
        DataSet GetPermissions(int OFF_Id, int USR_Id);
        /// <summary>
        /// Unlike the other reads here, takes no OFF_Id, only the user id.
        /// </summary>
        DataSet GetServerApiPermissions(int USR_Id);
        bool UpdatePassword(int OFF_Id, int USR_Id, int USR_Id_UpdatedBy, bool USR_RemoteAccess, string newPassword);
        /// <summary>
        /// Takes all group ids at once as an array.
        /// </summary>
        bool SaveGroupMemberships(int OFF_Id, int USR_Id, int[] UGR_Ids);
        bool SavePermissions(int OFF_Id, int USR_Id, List<Permission> permissions);
        /// <summary>
        /// Takes the acting user first, has no separate OFF_Id and returns an int, unlike the bool
        /// results of the other write members.
        /// </summary>
        int Save(int USR_Id_ChangedBy, User model);
        bool SetUserActive(int OFF_Id, int USR_Id, bool USR_Active, int USR_Id_ChangedBy);
        bool SetUserBarred(int OFF_Id, int USR_Id, bool USR_Barred, int USR_Id_ChangedBy);
        List<UserHistory> GetUserHistory(int OFF_Id, int USR_Id);
        bool CheckDeleteUser(int OFF_Id, int USR_Id, int USR_Id_DeletedBy);
        bool DeleteUser(int OFF_Id, int USR_Id, int USR_Id_DeletedBy);
    }
}
