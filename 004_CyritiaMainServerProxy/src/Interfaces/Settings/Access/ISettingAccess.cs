/*
 * Declares the access-settings contracts. IAccessManager covers users and groups together, IUser
 * one user's record, groups, employees and permissions, and IUserGroup one group's record and
 * permissions. Every member takes OFF_Id first, and all three interfaces inherit
 * Nics.Module.IFModule and ICommonTransaction, so an implementer must meet those contracts too.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;


namespace Cyritia.Main.ServerProxy.Interfaces.Settings.Access
{
    #region INTERFACES

    public interface IAccessManager : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD METHODS

        DataSet GetAllUsers(int OFF_Id);

        DataSet GetAllGroups(int OFF_Id);

        /// <summary>
        /// SetUserActive and SetUserBarred each take one flag for one USR_Id and return a bool.
        /// </summary>
        bool SetUserActive(int OFF_Id, int USR_Id, bool USR_Active);

        bool SetUserBarred(int OFF_Id, int USR_Id, bool USR_Barred);

        DataSet GetAllSingleUser(int OFF_Id, int USR_Id);

        DataSet GetAllSingleGroup(int OFF_Id, int UGR_Id);

        bool DeleteGroup(int OFF_Id, int UGR_Id);

        /// <summary>
        /// The check methods take the same arguments as DeleteGroup and DeleteUser, so the same ids
        /// can be passed to the check and to the delete.
        /// </summary>
        bool CheckDeleteGroup(int OFF_Id, int UGR_Id);

        bool DeleteUser(int OFF_Id, int USR_Id);

        bool CheckDeleteUser(int OFF_Id, int USR_Id);

        #endregion CRUD METHODS
    }

    public interface IUser : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD METHODS

        DataSet GetSingle(int OFF_Id, int USR_Id);

        /// <summary>
        /// Save takes the whole user record as separate arguments, USR_Password among them as a
        /// plain string, and returns an int.
        /// </summary>
        int Save(int OFF_Id, int USR_Id, int USR_EMP_Id, int USR_EMP_OFF_Id, string USR_UserId, string USR_Password, bool USR_Barred, bool USR_RemoteAccess);

        DataSet GetAllByUserId(int OFF_Id, string USR_UserId);

        DataSet GetAvailableGroups(int OFF_Id, int USR_Id);

        DataSet GetMemberGroups(int OFF_Id, int USR_Id);

        DataSet GetAllEmployees(int OFF_Id);

        DataSet GetPermissions(int OFF_Id, int USR_Id);

        bool SaveGroupMemberships(int OFF_Id, int USR_Id, int[] UGR_Ids);

        /// <summary>
        /// Permissions come in as a K2PermissionSet array and group memberships as an int array of
        /// UGR_Ids.
        /// </summary>
        bool SavePermissions(int OFF_Id, int USR_Id, K2PermissionSet[] colPermissions);

        #endregion CRUD METHODS
    }

    public interface IUserGroup : Nics.Module.IFModule, ICommonTransaction
    {
        #region CRUD METHODS

        DataSet GetSingle(int OFF_Id, int UGR_Id);

        int Save(int OFF_Id, int UGR_Id, string UGR_Name, string UGR_Descr);

        DataSet GetPermissions(int OFF_Id, int UGR_Id);

        bool SavePermissions(int OFF_Id, int UGR_Id, K2PermissionSet[] colPermissions);

        #endregion CRUD METHODS
    }

    #endregion INTERFACES
}
