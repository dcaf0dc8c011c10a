
/*
 * Declares setup-time database operations on ISoaService; every member except GetDatabases, which
 * returns a string list, reports a bool.
 */
namespace Cyritia.Main.Server.Interfaces.Update
{
    public interface IInstallationTool : ISoaService
    {
        bool EnterSystemTableData(int DTT_Id, string backupPath, string guid);
        List<string> GetDatabases();
        bool SetSysadmin(string trustedUsers);
        bool RunSql(string sql);
        bool CreateDatabaseRoleAndAssignexecutionRights(string trustedUsers, string groupName);
    }
}
