/*
 * Declares the transaction trio and bool-returning calls that run SQL, set up roles and rights,
 * and enter system table data, plus a call listing database names as strings.
 */
using System.Collections.Generic;

namespace Cyritia.Main.ServerProxy.Interfaces.Update
{
    public interface IInstallationTool
    {
        bool BeginTransaction();
        bool CommitTransaction();
        void RollbackTransaction();
        
        bool EnterSystemTableData(int DTT_Id, string backupPath, string guid);
        List<string> GetDatabases();
        /// <summary>
        /// SetSysadmin and CreateDatabaseRoleAndAssignexecutionRights both take trustedUsers as one
        /// string; the latter also takes a groupName.
        /// </summary>
        bool SetSysadmin(string trustedUsers);
        bool RunSql(string sql);
        bool CreateDatabaseRoleAndAssignexecutionRights(string trustedUsers, string groupName);
    }
}
