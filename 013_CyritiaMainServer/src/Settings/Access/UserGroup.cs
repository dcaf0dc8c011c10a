/*
 * Wraps stored procedures for an office's user groups: reading one group, saving it, reading its
 * permissions and saving a list of permissions. Each method carries an access attribute naming the
 * user-groups object with a read or write level. Every call hands the shared database access
 * object a procedure name plus an object array of alternating parameter names and values.
 */
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Settings.AccessManager;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Settings.Access;
using Cyritia.Main.Utility;
using Microsoft.Data.SqlClient;

namespace Cyritia.Main.Server.Settings.Access
{
    public class UserGroup : IUserGroup, IDatabaseAccesssProperty
    {
        protected readonly ICyritiaLogger _cyritiaLogger;
        private readonly IDatabaseAccess _databaseAccess;

        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        public UserGroup(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        [MethodAccess(AOB_AccessObject.SYS_UserGroups, ACL_AccessLevel.Read)]
        public DataSet GetSingle(int OFF_Id, int UGR_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ugr_get_single", new object[]
            {
                "OFF_Id", OFF_Id,
                "UGR_Id", UGR_Id
            });

            return ds;
        }

        [MethodAccess(AOB_AccessObject.SYS_UserGroups, ACL_AccessLevel.Write)]
        public int Save(int OFF_Id, int UGR_Id, string UGR_Name, string UGR_Descr)
        {
            // The returned group id is the procedure's single scalar result, passed through
            // Util.CheckForNullInteger before returning.
            int newUGR_Id = Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_ugr_save", new object[]
            {
                "OFF_Id", OFF_Id,
                "UGR_Id", UGR_Id,
                "UGR_Name", UGR_Name,
                "UGR_Descr", UGR_Descr
            }));
            return newUGR_Id;
        }

        [MethodAccess(AOB_AccessObject.SYS_UserGroups, ACL_AccessLevel.Read)]
        public DataSet GetPermissions(int OFF_Id, int UGR_Id)
        {
            DataSet ds = _databaseAccess.ExecuteDataSet("k2_ugr_get_permissions", new object[]
            {
                "OFF_Id", OFF_Id,
                "UGR_Id", UGR_Id
            });

            return ds;
        }

        [MethodAccess(AOB_AccessObject.SYS_UserGroups, ACL_AccessLevel.Write)]
        public bool SavePermissions(int OFF_Id, int UGR_Id, List<Permission> Permissions)
        {
            // This check sits outside the try, so a zero office id reaches the caller as an
            // exception rather than a false result, and nothing is written.
            if (OFF_Id == 0)
                throw new ArgumentException("OFF_Id cannot be 0 — permissions would be saved to a non-existent office.", nameof(OFF_Id));

            try
            {
                // Permissions are saved one call at a time, so a failure partway leaves the
                // earlier calls already executed. An empty list returns true without touching the
                // database, and a null list throws inside the try and returns false.
                foreach(Permission p in Permissions)
                {
                    _databaseAccess.ExecuteNonQuery("k2_ugr_save_permission", new object[]
                    {
                        "OFF_Id", OFF_Id,
                        "UGR_Id", UGR_Id,
                        "AOB_Id", p.AOB_Id,
                        "ACL_Id", p.ACL_Id
                    });
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any database error is logged here and then reported only as false.
                _cyritiaLogger.LogError(ex);
                return false;
            }
        }
    }
}
