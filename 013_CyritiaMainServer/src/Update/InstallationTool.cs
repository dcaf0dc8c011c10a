/*
 * Provisions a SQL Server instance by building T-SQL text and running it through the injected
 * IDatabaseAccess. Caller values are spliced into the statements. Values inside quotes pass
 * through EscapeLiteral first, and values inside square brackets pass through EscapeIdentifier.
 * Each public method sends one batch and turns the reply into a bool or a list. The only state
 * shared between calls is the database access object.
 */
using Cyritia.Main.Server.Interfaces.Update;
using System.Text;
using Cyritia.Main.Model;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces;
using System.Data;
using System.Collections.Generic;

namespace Cyritia.Main.Server.Update
{
    public class InstallationTool : IInstallationTool, IDatabaseAccesssProperty
    {
        #region Fields 
        private readonly IDatabaseAccess _databaseAccess;

        #endregion

        #region Properties
        public IDatabaseAccess DatabaseAccess { get { return _databaseAccess; } }

        #endregion

        #region Constructors

        public InstallationTool(IDatabaseAccess databaseAccess)
        {
            _databaseAccess = databaseAccess;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Doubles every single quote, so O'Brien becomes O''Brien and stays inside one T-SQL
        /// string literal; a null value returns null.
        /// </summary>
        private static string EscapeLiteral(string value)
        {
            return value?.Replace("'", "''");
        }

        /// <summary>
        /// Doubles every closing bracket, so a]b becomes a]]b and can sit between [ and ] as one
        /// bracketed name; null returns null.
        /// </summary>
        private static string EscapeIdentifier(string value)
        {
            return value?.Replace("]", "]]");
        }

        /// <summary>
        /// Inserts one SYS_System row holding the given id, guid, backup path and a fixed
        /// daily-tasks time. Success is judged only by whether a DataSet came back, not by a row
        /// count.
        /// </summary>
        [MethodAccess]
        public bool EnterSystemTableData(int DTT_Id, string backupPath, string guid)
        {
            string sql = "INSERT INTO SYS_System (SYS_DTT_Id,SYS_Guid,SYS_DatabaseBackupPath,SYS_DailyTasksTime) VALUES (" + DTT_Id.ToString() +
                         ",'" + EscapeLiteral(guid) + "','" + EscapeLiteral(backupPath) + "','2010-01-01 00:05:00')";

            DataSet dataSet = _databaseAccess.ExecuteSQLDataSet(sql, 7200, false, null);
            return dataSet != null;
        }

        [MethodAccess]
        public List<string> GetDatabases()
        {
            var databases = new List<string>();
            DataSet dataSet = _databaseAccess.ExecuteSQLDataSet("SELECT name FROM sys.databases", 7200, false, null);
            // An empty or missing result gives an empty list, never null.
            if (Util.DataSetEmpty(dataSet))
            {
                return databases;
            }

            foreach (DataRow dr in dataSet.Tables[0].Rows)
            {
                databases.Add((string)dr[0]);
            }
            return databases;
        }

        [MethodAccess]
        public bool SetSysadmin(string trustedUsers)
        {
            return _databaseAccess.ExecuteSQLNoResult("EXEC master..sp_addsrvrolemember '" + EscapeLiteral(trustedUsers) + "','sysadmin'", 7200, true, false, null);
        }

        [MethodAccess]
        public bool RunSql(string sql)
        {
            return _databaseAccess.ExecuteSQLNoResult(sql, 7200, true, false, null);
        }

        [MethodAccess]
        public bool CreateDatabaseRoleAndAssignexecutionRights(string trustedUsers, string groupName)
        {
            string groupLiteral = EscapeLiteral(groupName);
            string userLiteral = EscapeLiteral(trustedUsers);
            string userIdentifier = EscapeIdentifier(trustedUsers);

            StringBuilder sb = new StringBuilder();
            sb.AppendLine("IF DATABASE_PRINCIPAL_ID('" + groupLiteral + "') IS NULL BEGIN");
            sb.AppendLine("exec sp_addrole '" + groupLiteral + "','dbo'");
            sb.AppendLine("END");
            sb.AppendLine("GRANT EXECUTE TO [" + EscapeIdentifier(groupName) + "]");
            sb.AppendLine("declare @result int");
            sb.AppendLine("set @result = 0");
            sb.AppendLine("begin try");
            sb.AppendLine($"IF NOT EXISTS(SELECT * FROM sys.syslogins WHERE loginname = '{userLiteral}') BEGIN");
            sb.AppendLine($"CREATE LOGIN[{userIdentifier}] FROM WINDOWS;");
            sb.AppendLine("END");
            sb.AppendLine("end try");
            sb.AppendLine("begin catch");
            sb.AppendLine("end catch");
            sb.AppendLine("begin try");
            sb.AppendLine("CREATE USER [" + userIdentifier + "] FOR LOGIN [" + userIdentifier + "]");
            sb.AppendLine("end try");
            sb.AppendLine("begin catch");
            sb.AppendLine("end catch");
            sb.AppendLine("begin try");
            sb.AppendLine("exec sp_addrolemember '" + groupLiteral + "','" + userLiteral + "'");
            sb.AppendLine("SET @result = @result + 1");
            sb.AppendLine("end try");
            sb.AppendLine("begin catch");
            sb.AppendLine("end catch");
            // Runs only when adding trustedUsers failed. It resolves the login from the fixed SID,
            // creates its user through dynamic SQL and adds it to the role. Because it runs only
            // at 0, @result ends as 0 or 1.
            sb.AppendLine("if @result = 0 begin");
            sb.AppendLine("declare @user nvarchar(128)");
            sb.AppendLine("set @user = suser_sname(0x01020000000000052000000021020000)");
            sb.AppendLine("begin try");
            sb.AppendLine("execute ('CREATE USER [' + @user + '] FOR LOGIN [' + @user + ']')");
            sb.AppendLine("end try");
            sb.AppendLine("begin catch");
            sb.AppendLine("end catch");
            sb.AppendLine("begin try");
            sb.AppendLine("exec sp_addrolemember '" + groupLiteral + "',@user");
            sb.AppendLine("SET @result = @result + 1");
            sb.AppendLine("end try");
            sb.AppendLine("begin catch");
            sb.AppendLine("end catch");
            sb.AppendLine("end");
            // The comparison is exact and case-sensitive. A failure in the sysadmin step is
            // swallowed and leaves @result alone.
            if (trustedUsers == "NT AUTHORITY\\SYSTEM")
            {
                sb.AppendLine("begin try");
                sb.AppendLine("EXEC master..sp_addsrvrolemember 'NT AUTHORITY\\SYSTEM','sysadmin'");
                sb.AppendLine("end try");
                sb.AppendLine("begin catch");
                sb.AppendLine("end catch");
            }
            sb.AppendLine("SELECT @result");
            // The batch ends with SELECT @result, so true means exactly one role addition
            // succeeded; null or 0 gives false.
            int? ntScalar = Util.CheckForNullableInteger(_databaseAccess.ExecuteSQLScalar(sb.ToString(), 7200, false, null));
            return ntScalar.HasValue && ntScalar.Value == 1;
        }
        #endregion
    }
}
