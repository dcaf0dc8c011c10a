/*
 * Implements IInstallationTool by turning each call into one _callerBase.RestCall. The method's
 * arguments are copied into a matching parameter object, and the typed result is returned
 * unchanged. The route is built from the folder, class and method names, so EnterSystemTableData
 * goes to "/UpdateInstallationTool/EnterSystemTableData/".
 */
using Cyritia.Main.Api.Model.Parameters.Update;
using Cyritia.Main.Server.Interfaces.Update;

namespace Cyritia.Main.ServerProxy.Update;

public class InstallationTool : IInstallationTool
{
    /// <summary>
    /// Supplied once through the constructor and shared by all five methods. Nothing here checks it
    /// for null.
    /// </summary>
    private readonly ICallerBase _callerBase;

    public InstallationTool(ICallerBase callerBase)
    {
        _callerBase = callerBase;
    }

    public bool EnterSystemTableData(int DTT_Id, string backupPath, string guid)
    {
        return _callerBase.RestCall<bool>("/UpdateInstallationTool/EnterSystemTableData/", new InstallationToolEnterSystemTableDataParameter()
        {
            DTT_Id = DTT_Id,
             backupPath = backupPath,
             guid = guid,
        });
    }

    public List<string> GetDatabases()
    {
        // Sends an empty parameter object rather than null, which keeps the same call shape as the
        // methods that carry arguments.
        return _callerBase.RestCall<List<string>>("/UpdateInstallationTool/GetDatabases/", new InstallationToolGetDatabasesParameter());
    }

    public bool SetSysadmin(string trustedUsers)
    {
        return _callerBase.RestCall<bool>("/UpdateInstallationTool/SetSysadmin/", new InstallationToolSetSysadminParameter()
        {
            trustedUsers = trustedUsers,
        });
    }

    public bool RunSql(string sql)
    {
        // The sql text is passed on as given, with no checking or escaping in this class.
        return _callerBase.RestCall<bool>("/UpdateInstallationTool/RunSql/", new InstallationToolRunSqlParameter()
        {
            sql = sql,
        });
    }

    public bool CreateDatabaseRoleAndAssignexecutionRights(string trustedUsers, string groupName)
    {
        return _callerBase.RestCall<bool>("/UpdateInstallationTool/CreateDatabaseRoleAndAssignexecutionRights/", new InstallationToolCreateDatabaseRoleAndAssignexecutionRightsParameter()
        {
            trustedUsers = trustedUsers,
             groupName = groupName,
        });
    }
}
