/*
 * Exposes user and user-group queries and group deletion by passing named parameters to stored
 * procedures through the injected database access object. Each public method carries one or more
 * MethodAccess attributes that name an access object and a level. CheckDeleteGroup is a separate
 * query that reports whether a group may be deleted, and DeleteGroup issues the deletion itself.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Settings.Access;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Settings.Access
{
    public class AccessManager: IAccessManager, IDatabaseAccesssProperty
    {
        private readonly IDatabaseAccess _databaseAccess;
        public IDatabaseAccess DatabaseAccess => this._databaseAccess;

        public AccessManager(IDatabaseAccess databaseAccess)
        {
            this._databaseAccess = databaseAccess;
        }

        [MethodAccess(Tables.AOB_AccessObject.Users, Tables.ACL_AccessLevel.Read)]
        public DataSet GetAllUsers(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_usr_get_all", [
                "OFF_Id", OFF_Id
            ]);
        }

        /// <summary>
        /// Listing groups carries two attributes at Read level, one for user groups and one for
        /// users.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.OT_UserGroups, Tables.ACL_AccessLevel.Read)]
        [MethodAccess(Tables.AOB_AccessObject.Users, Tables.ACL_AccessLevel.Read)]
        public DataSet GetAllGroups(int OFF_Id)
        {
            return _databaseAccess.ExecuteDataSet("k2_ugr_get_all", [
                "OFF_Id", OFF_Id
            ]);
        }

        [MethodAccess(Tables.AOB_AccessObject.OT_UserGroups, Tables.ACL_AccessLevel.Change)]
        public bool DeleteGroup(int OFF_Id, int UGR_Id)
        {
            return _databaseAccess.ExecuteNonQuery("k2_ugr_delete", [
                "UGR_Id", UGR_Id
            ]);
        }

        /// <summary>
        /// Returns true when the scalar, after CheckForNullInteger, is zero or below, so a result
        /// of 2 gives false.
        /// </summary>
        [MethodAccess(Tables.AOB_AccessObject.OT_UserGroups, Tables.ACL_AccessLevel.Change)]
        public bool CheckDeleteGroup(int OFF_Id, int UGR_Id)
        {
            return _databaseAccess.ExecuteScalar("k2_ugr_check_delete", [
                "UGR_Id", UGR_Id
            ]).CheckForNullInteger() <= 0;
        }
    }
}
