/*
 * Wraps SQL Server work behind one injected IDatabaseAccess: some methods build ad hoc T-SQL
 * batches for server upkeep, and the rest call stored procedures. The batches cover enabling
 * xp_cmdshell, shell file commands, backup, verify and restore, log shrinking, and dropping a
 * table's foreign keys or indexes. The stored procedures cover binary program versions and files,
 * office and system settings, daily-task logs and an update-in-progress flag. The Cmd-Shell
 * methods run through xp_cmdshell, which EnsureShellCommandsAreTurnedOn switches on. Results come
 * back as success flags, DataSets, mapped models, or scalars passed through Util helpers.
 */
using System;
using System.Data;
using System.Collections.Generic;
using Cyritia.Main.Utility;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Update;
using System.Text;

namespace Cyritia.Main.Server.Update
{
    /// <summary>
    /// Holds no state besides the injected database access object. Every public method carries a
    /// MethodAccess attribute at ACL_AccessLevel.Read. Most use UpdateServerService; OfficeService
    /// is used on the message, download, server-installation and update-flag lookups.
    /// </summary>
    public class MainService : IMainService, IDatabaseAccesssProperty
    {
		/// <summary>
		/// Set once in the constructor and shared by every method, including the second MainService
		/// instance that IsUpdateInProgress builds on it.
		/// </summary>
		private readonly IDatabaseAccess _databaseAccess;
		/// <summary>
		/// Hands out the injected instance itself, not a wrapper, to satisfy
		/// IDatabaseAccesssProperty.
		/// </summary>
		public IDatabaseAccess DatabaseAccess {
			get { return _databaseAccess; }
		}

		/// <summary>
		/// Read through on every access, so after a method here returns false or null the caller
		/// sees whatever the database access object last recorded; this class keeps no copy.
		/// </summary>
		public string LatestErrorMessage => _databaseAccess.LatestErrorMessage;
		
		/// <summary>
		/// No null check is made; a null argument only surfaces when a method first touches
		/// _databaseAccess.
		/// </summary>
		public MainService(IDatabaseAccess databaseAccess) {
			_databaseAccess = databaseAccess;
		}

		/// <summary>
		/// SQL Server hides xp_cmdshell behind 'show advanced options', so that option is switched
		/// on and applied with RECONFIGURE before xp_cmdshell itself is enabled and applied. The
		/// four statements go in one batch and its success flag is returned.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool EnsureShellCommandsAreTurnedOn() {
			var commandText = new StringBuilder();
			commandText.AppendLine("EXEC master.dbo.sp_configure 'show advanced options', 1");
			commandText.AppendLine("RECONFIGURE");
			commandText.AppendLine("EXEC master.dbo.sp_configure 'xp_cmdshell', 1");
			commandText.AppendLine("RECONFIGURE");
			return _databaseAccess.ExecuteSQLNoResult(commandText.ToString(), 7200);
		}

		/// <summary>
		/// Builds a single line, exec xp_cmdshell 'DEL "&lt;path&gt;"', where the path sits in
		/// double quotes for the shell inside a T-SQL literal, so each single quote is doubled. For
		/// C:\a'b.txt the batch reads exec xp_cmdshell 'DEL "C:\a''b.txt"'. A null path becomes an
		/// empty string in the concatenation, giving DEL "".
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool CmdShellDeleteFile(string fullpath) {
			var commandText = "exec xp_cmdshell 'DEL \"" + fullpath?.Replace("'", "''") + "\"'";
			return _databaseAccess.ExecuteSQLNoResult(commandText.ToString(), 7200);
		}

		/// <summary>
		/// The escaped path appears twice, once in the existence test and once in mkdir, so an
		/// existing folder is left alone and the call can be repeated. For D:\Up the shell runs if
		/// not exist "D:\Up" mkdir "D:\Up".
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool CmdShellCreateFolderIfNotExists(string folderpath) {
			var escapedFolderpath = folderpath?.Replace("'", "''");
			var commandText = "exec xp_cmdshell 'if not exist \"" + escapedFolderpath + "\" mkdir \"" + escapedFolderpath + "\"'";
			return _databaseAccess.ExecuteSQLNoResult(commandText.ToString(), 7200);
		}
		
		/// <summary>
		/// Runs dir with /A-D to leave out directories and /B for bare names. xp_cmdshell returns
		/// the shell's text as rows of one table in a column named output.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public List<string> CmdShellListFiles(string folderpath){
			var fileList = new List<string>();
			var commandText = "exec xp_cmdshell 'dir \"" + folderpath?.Replace("'", "''") + "\" /A-D /B'";
			var result = _databaseAccess.ExecuteSQLDataSet(commandText, 7200);
			foreach (DataRow dr in result.Tables[0].Rows) {
				// xp_cmdshell returns blank output lines as NULL rows, and those are dropped.
				// Every other row, whatever the shell printed, is added as a string in the order
				// returned.
				if (dr["output"] != DBNull.Value) {
					fileList.Add(dr["output"].ToString());
				}
			}
			return fileList;
		}
		
		/// <summary>
		/// Works on the database the connection is currently using. The name of its LOG file is
		/// read from sys.database_files; with several log files, the variable keeps the value from
		/// the last row read. DBCC SHRINKFILE is then asked to bring that file down to a 1 MB
		/// target.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool ShrinkTransactionLogFile() {
			var commandText = new StringBuilder();
			commandText.AppendLine("declare @filename varchar(255)");
			commandText.AppendLine("select @filename = name from sys.database_files where type_desc = 'LOG'");
			commandText.AppendLine("dbcc shrinkfile (@filename, 1);");
			return _databaseAccess.ExecuteSQLNoResult(commandText.ToString(), 7200);
		}

		/// <summary>
		/// RESTORE VERIFYONLY reads the backup at path and checks it without restoring anything,
		/// with CHECKSUM validating page checksums. The path is an N'' literal with single quotes
		/// doubled, and STATS = 10 makes the server report progress every ten percent.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool VerifyBackup(string name, string path) {
			var commandText = "RESTORE VERIFYONLY FROM DISK = N'" + path?.Replace("'", "''") + "' WITH NOREWIND, NOUNLOAD, CHECKSUM, STATS = 10";
			return _databaseAccess.ExecuteSQLNoResult(commandText, 3600);
		}

		/// <summary>
		/// The name is escaped two ways: ] is doubled inside the [..] identifier and ' is doubled
		/// inside the NAME literal. copyOnly adds COPY_ONLY, a backup outside the normal backup
		/// sequence, and append picks NOINIT to add to the file, otherwise INIT to overwrite its
		/// backup sets. For name Main, path D:\b.bak, append false and copyOnly true, the batch
		/// reads ... TO DISK = N'D:\b.bak' WITH NOFORMAT, COPY_ONLY,  INIT, NAME = N'Main-Full
		/// Database Backup', SKIP, ...
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool BackupDatabase(string name, string path, bool append, bool copyOnly) {
			var commandText = $@"BACKUP DATABASE [{name?.Replace("]", "]]")}] TO DISK = N'{path?.Replace("'", "''")}' WITH NOFORMAT, {(copyOnly? "COPY_ONLY," : "")} {(append ? "NOINIT" : "INIT" )}, NAME = N'{name?.Replace("'", "''")}-Full Database Backup', SKIP, NOREWIND, NOUNLOAD, CHECKSUM, STATS = 10";
			return _databaseAccess.ExecuteSQLNoResult(commandText, 7200);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool RestoreDatabase(string name, string path) {
			// Escaped once for the bracketed identifier form and reused by all three ALTER and
			// RESTORE statements.
			var escapedName = name?.Replace("]", "]]");
			var commandText = new StringBuilder();
			commandText.AppendLine("use master");
			commandText.AppendLine("declare @res bit = 1");
			commandText.AppendLine("begin try");
			commandText.AppendLine("ALTER DATABASE [" + escapedName + "] SET SINGLE_USER WITH ROLLBACK IMMEDIATE");
			commandText.AppendLine("RESTORE DATABASE [" + escapedName + "] FROM DISK = N'" + path?.Replace("'", "''") + "' WITH FILE = 1, NOUNLOAD, STATS = 10");
			commandText.AppendLine("end try");
			commandText.AppendLine("begin catch");
			commandText.AppendLine("set @res = 0");
			commandText.AppendLine("end catch");
			commandText.AppendLine("ALTER DATABASE [" + escapedName + "] SET MULTI_USER WITH ROLLBACK IMMEDIATE");
			commandText.AppendLine("select @res");
			return Util.CheckForNullBool(_databaseAccess.ExecuteSQLScalar(commandText.ToString(), 7200));
		}
		
		/// <summary>
		/// sp_spaceused reports sizes as text with a unit, for example data '1024 KB' and
		/// index_size '256 KB'. The unit is stripped, each part goes through Util.IntegerOrZero,
		/// and the two are added: 1280 here, in kilobytes. The reserved and unused columns play no
		/// part. Null comes back when the procedure returns no rows.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public int? GetTableSize(string tableName)
		{
			var res = _databaseAccess.ExecuteDataSet("sp_spaceused", "@objname", tableName);
			if (Util.DataSetEmpty(res))
			    return null;
			// Both casts take the columns as strings, the form in which sp_spaceused returns its
			// size figures.
			var data = (string)res.Tables[0].Rows[0]["data"];
			var index_size = (string)res.Tables[0].Rows[0]["index_size"];
			data = data.Replace(" KB", "");
			index_size = index_size.Replace(" KB", "");
			return Util.IntegerOrZero(data) + Util.IntegerOrZero(index_size);
		}
		
		/// <summary>
		/// Collects every foreign key where the table is either the referencing (parent) side or
		/// the referenced side. For each one it builds an alter table ... drop constraint statement
		/// from catalog names and runs the statements one by one through a cursor. The table name
		/// is embedded in an object_id literal with single quotes doubled. A name object_id cannot
		/// resolve gives NULL, matches no row and drops nothing.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool RemoveForeignKeys(string tableName)
		{
			var escapedTableName = tableName?.Replace("'", "''");
			var commandText = new StringBuilder();
			commandText.AppendLine("declare @command varchar(1024)");
			commandText.AppendLine("declare c1 cursor for");
			commandText.AppendLine("select	'alter table [' + par.name + '] drop constraint [' + keys.name + ']'");
			commandText.AppendLine("FROM	sys.foreign_keys keys");
			commandText.AppendLine("join sys.sysobjects ref");
			commandText.AppendLine("on	keys.referenced_object_id = ref.id");
			commandText.AppendLine("join sys.sysobjects par");
			commandText.AppendLine("on	keys.parent_object_id = par.id");
			commandText.AppendLine("where	ref.id = object_id('"+escapedTableName+"')");
			commandText.AppendLine("or		par.id = object_id('"+escapedTableName+"')");
			commandText.AppendLine("open c1");
			// The first fetch sits before the loop. @@FETCH_STATUS turns nonzero once the cursor
			// runs out, which ends the while.
			commandText.AppendLine("fetch next from c1 into @command");
			commandText.AppendLine("while @@FETCH_STATUS = 0 begin");
			commandText.AppendLine("exec (@command)");
			commandText.AppendLine("fetch next from c1 into @command");
			commandText.AppendLine("end");
			// Closing and deallocating releases the cursor and its name c1, so a later call can
			// declare it again.
			commandText.AppendLine("close c1");
			commandText.AppendLine("deallocate c1");
			return _databaseAccess.ExecuteSQLNoResult(commandText.ToString(), 3600);
		}

		/// <summary>
		/// Uses the same cursor pattern as RemoveForeignKeys, but only for indexes on the table
		/// itself: rows from sys.indexes with type 2. Each row becomes drop index [index] on
		/// [table] and runs in turn. The name has single quotes doubled in the object_id literal,
		/// and an unknown table yields no rows.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool RemoveNonClusteredIndicies(string tableName)
		{
			var commandText = new StringBuilder();
			commandText.AppendLine("declare @command varchar(1024)");
			commandText.AppendLine("declare c1 cursor for");
			commandText.AppendLine("select	'drop index [' + ind.name + '] on [' + obj.name + ']'");
			commandText.AppendLine("from	sys.indexes ind");
			commandText.AppendLine("join sys.sysobjects obj");
			commandText.AppendLine("on	ind.object_id = obj.id");
			commandText.AppendLine("where	obj.id = object_id('" + tableName?.Replace("'", "''") + "')");
			commandText.AppendLine("and		ind.type = 2");
			// A primary key's index is kept even when it matches the type filter.
			commandText.AppendLine("and      ind.is_primary_key=0");
			commandText.AppendLine("open c1");
			commandText.AppendLine("fetch next from c1 into @command");
			commandText.AppendLine("while @@FETCH_STATUS = 0 begin");
			commandText.AppendLine("exec (@command)");
			commandText.AppendLine("fetch next from c1 into @command");
			commandText.AppendLine("end");
			commandText.AppendLine("close c1");
			commandText.AppendLine("deallocate c1");
			return _databaseAccess.ExecuteSQLNoResult(commandText.ToString(), 3600);
		}
		
		/// <summary>
		/// A parameterless procedure call. 1000 is the TimeoutSeconds most ExecuteSettings calls in
		/// this class use.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool DeleteOldBinaryVersion() {
			return _databaseAccess.ExecuteNonQuery(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_clear");
		}
		
		/// <summary>
		/// At 3600 TimeoutSeconds, this is the longest wait among the procedure calls made through
		/// ExecuteSettings.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool RemoveDataToShrinkDatabase() {
			return _databaseAccess.ExecuteNonQuery(new ExecuteSettings{ TimeoutSeconds = 3600 }, "k2_remove_data_to_shrink_database");
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetSystemInformation() {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_sys_get_information");
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetOffices() {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_sys_get_offices");
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetOfficeGuids(int OFF_Id) {
			// No ExecuteSettings is passed here, so the timeout is whatever ExecuteDataSet applies
			// without one.
			return _databaseAccess.ExecuteDataSet("k2_sys_get_office_guid", "OFF_Id", OFF_Id);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetUpdateSatellites() {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_get_update_satellites");
		}
		
		/// <summary>
		/// Both keep-alive calls are parameterless and report only the flag ExecuteNonQuery
		/// returns.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool AddUpdateServerKeepAlive() {
			return _databaseAccess.ExecuteNonQuery("k2_bdc_add_update_server_keep_alive");
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool SetUpdateServerKeepAliveHandled() {
			return _databaseAccess.ExecuteNonQuery("k2_bdc_set_update_server_keep_alive_handled");
		}
		
		/// <summary>
		/// The enum is cast to its int value before it is sent, as every enum argument in this
		/// class is.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetProgramInstallations(BMT_BinaryDataMessageType BMT_Id) {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_get_program_installations", 
                "BMT_Id", (int)BMT_Id);
		}

		[MethodAccess(AOB_AccessObject.OfficeService, ACL_AccessLevel.Read)]
		public DataSet GetBinaryDataMessageStatus(int BDM_Id) {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_get_binary_data_message_status",
			    "BDM_Id", BDM_Id);
		}
		
		/// <summary>
		/// The target id alone goes through _databaseAccess.NullIfZeroOrEmpty before it is sent.
		/// The source id and the message type, cast to int, are passed unchanged. The procedure's
		/// scalar comes back through Util.CheckForNullInteger.
		/// </summary>
		[MethodAccess(AOB_AccessObject.OfficeService, ACL_AccessLevel.Read)]
		public int CreateBinaryDataMessage(int BDM_BPI_Id, int BDM_BPI_Id_Target, BMT_BinaryDataMessageType BDM_BMT_Id) {
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_create_binary_data_message", 
			    "BDM_BPI_Id", BDM_BPI_Id,
			    "BDM_BPI_Id_Target", _databaseAccess.NullIfZeroOrEmpty(BDM_BPI_Id_Target),
			    "BDM_BMT_Id", (int)BDM_BMT_Id));
		}
		
		/// <summary>
		/// Takes no OFF_Id, unlike the other office setters; only the version string is sent.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
        public bool SetOfficeVersion(string OFF_ClientVersion) {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_upload_set_office_version",
                "OFF_ClientVersion", OFF_ClientVersion);
        }
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
        public bool SetOfficeName(int OFF_Id, string OFF_Name) {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_upload_set_office_name",
                "OFF_Id", OFF_Id,
                "OFF_Name", OFF_Name);
        }
		
		/// <summary>
		/// Besides the six arguments, OFF_CTIServer and OFF_CTIPort are always sent as empty
		/// strings, so this call cannot give them any other value.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
        public bool SetOfficeServers(int OFF_Id, string OFF_FileRetriever, string OFF_FileRetrieverPort, string OFF_MessageServer, string OFF_MessageServerPort, string OFF_MessageProxy) {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_upload_set_office_servers",
                "OFF_Id", OFF_Id,
                "OFF_FileRetriever", OFF_FileRetriever,
                "OFF_FileRetrieverPort", OFF_FileRetrieverPort,
                "OFF_MessageServer", OFF_MessageServer,
                "OFF_MessageServerPort", OFF_MessageServerPort,
                "OFF_MessageProxy", OFF_MessageProxy,
                "OFF_CTIServer", "",
                "OFF_CTIPort", "");
        }
		
		/// <summary>
		/// Ten parameters reach the procedure: the eight arguments plus SYS_CTIServer and
		/// SYS_CTIServerPort, both fixed to empty strings.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
        public bool SetSystemServers(string SYS_FileRetriever, string SYS_FileRetrieverPort, string SYS_MessageServer, string SYS_MessageServerPort, string SYS_MessageProxy, string SYS_UpdateServer, string SYS_UpdateDownloadFolder, string SYS_FileStoragePath) {
            return _databaseAccess.ExecuteNonQuery(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_upload_set_system_servers",
                "SYS_FileRetriever", SYS_FileRetriever,
                "SYS_FileRetrieverPort", SYS_FileRetrieverPort,
                "SYS_MessageServer", SYS_MessageServer,
                "SYS_MessageServerPort", SYS_MessageServerPort,
                "SYS_MessageProxy", SYS_MessageProxy,
                "SYS_CTIServer", "",
                "SYS_CTIServerPort", "",
                "SYS_UpdateServer", SYS_UpdateServer,
                "SYS_UpdateDownloadFolder", SYS_UpdateDownloadFolder,
                "SYS_FileStoragePath", SYS_FileStoragePath);
        }

		/// <summary>
		/// The token, tenant id and both provider flags go to the procedure unchanged in one call.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
        public bool SetAuthenticationProviders(string SYS_AzureAppRegistrationToken, string SYS_AzureTenantId, bool SYS_UseAzureAuthenticationProvider, bool SYS_UseCyritiaAuthenticationProvider) {
			return _databaseAccess.ExecuteNonQuery(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_upload_set_authentication_providers",
	            "SYS_AzureAppRegistrationToken", SYS_AzureAppRegistrationToken,
	            "SYS_AzureTenantId", SYS_AzureTenantId,
	            "SYS_UseAzureAuthenticationProvider", SYS_UseAzureAuthenticationProvider,
	            "SYS_UseCyritiaAuthenticationProvider", SYS_UseCyritiaAuthenticationProvider);
		}

		/// <summary>
		/// Carries both the SMTP settings and the MsGraph settings for one office in a single call.
		/// All twelve arguments pass through unchanged, with the port as a string and the SSL, log,
		/// draft and save-sent options as booleans.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
        public bool SetMailServer(int OFF_Id, string OFF_SMTPServer, string OFF_SMTPPort, string OFF_SMTPUsername, string OFF_SMTPPassword, bool OFF_SMTPEnableSSL, bool OFF_SMTPLog, string OFF_MsGraphTenantId, string OFF_MsGraphClientId, string OFF_MsGraphClientSecret, bool OFF_MsGraphUseDraftBeforeSending, bool OFF_MsGraphSaveSentMails) {
			return _databaseAccess.ExecuteNonQuery(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_upload_set_mail_server",
	            "OFF_Id", OFF_Id,
	            "OFF_SMTPServer", OFF_SMTPServer,
	            "OFF_SMTPPort", OFF_SMTPPort,
	            "OFF_SMTPUsername", OFF_SMTPUsername,
	            "OFF_SMTPPassword", OFF_SMTPPassword,
	            "OFF_SMTPEnableSSL", OFF_SMTPEnableSSL,
	            "OFF_SMTPLog", OFF_SMTPLog,
                "OFF_MsGraphTenantId", OFF_MsGraphTenantId,
                "OFF_MsGraphClientId", OFF_MsGraphClientId,
                "OFF_MsGraphClientSecret", OFF_MsGraphClientSecret,
                "OFF_MsGraphUseDraftBeforeSending", OFF_MsGraphUseDraftBeforeSending,
                "OFF_MsGraphSaveSentMails", OFF_MsGraphSaveSentMails);
		}
		
		/// <summary>
		/// The guard reads the major number from ProductVersion. For '12.3.4', CHARINDEX finds the
		/// dot at 3, SUBSTRING takes the first 2 characters, '12', and 12 &gt; 0 lets ALTER
		/// DATABASE set COMPATIBILITY_LEVEL 130. The database name has ] doubled for the
		/// identifier. The four update statistics lines on sys tables run whether or not the guard
		/// passed.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool SetCompatibilityLevelFor2017DatabaseAndUpdateIndicies(string databaseName) {
			var commandText = new StringBuilder();
			commandText.AppendLine("if CONVERT(int,SUBSTRING(CONVERT(varchar,SERVERPROPERTY('ProductVersion')), 1, CHARINDEX('.',CONVERT(varchar,SERVERPROPERTY('ProductVersion'))) - 1)) > 0 begin");
			commandText.AppendLine("ALTER DATABASE [" + databaseName?.Replace("]", "]]") + "] SET COMPATIBILITY_LEVEL = 130");
			commandText.AppendLine("end");
			commandText.AppendLine("update statistics sys.sysschobjs");
			commandText.AppendLine("update statistics sys.sysobjvalues");
			commandText.AppendLine("update statistics sys.sysidxstats");
			commandText.AppendLine("update statistics sys.syssingleobjrefs");
			return _databaseAccess.ExecuteSQLNoResult(commandText.ToString(), 7200);
		}
		
		/// <summary>
		/// Inserts one active FST_FileStorage row named 'Poller' for the office. OFF_Id is written
		/// as a number and dropFolder as a literal with single quotes doubled; a null folder
		/// becomes an empty string.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool RegisterAttachmentPoller(int OFF_Id, string dropFolder, string storageFolder, bool connectByFreightBill) {
		    var commandText = $@"insert into FST_FileStorage (OFF_Id, FST_Name, FST_SourceFolder, FST_Active) values ({OFF_Id},'Poller','{dropFolder?.Replace("'", "''")}',1)";
			return _databaseAccess.ExecuteSQLNoResult(commandText, 7200);
		}
		
		/// <summary>
		/// The scalar passes through Util.CheckForNullString instead of a direct cast like the one
		/// in GetDatabaseVersion.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public string GetOfficeVersion() {
			return Util.CheckForNullString(_databaseAccess.ExecuteScalar(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_get_office_version"));
		}
		
		/// <summary>
		/// Runs the caller's SQL text exactly as given, with 1000 as the timeout; nothing is
		/// wrapped or escaped here.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool UpdateTerminology(string sql) {
			return _databaseAccess.ExecuteSQLNoResult(sql, 1000);
		}

		/// <summary>
		/// Called with no object name, sp_spaceused reports on the database the connection is
		/// using.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetDatabaseSpaceUsed(string databaseName) {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 1000 }, "sp_spaceused");
		}

		/// <summary>
		/// sp_helpdb receives the name as its dbname parameter and returns one table describing the
		/// database and a second listing its files.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetDatabaseInformation(string databaseName) {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 1000 }, "sp_helpdb", "dbname", databaseName);
		}

		/// <summary>
		/// xp_fixeddrives lists the fixed drives of the machine running SQL Server, with free space
		/// in MB, not the drives of the machine running this code.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetDatabaseDiskInformation() {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 1000 }, "xp_fixeddrives");
		}

		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public string GetDatabaseVersion() {
			// A null scalar passes the cast as null, while any non-string value makes the cast
			// throw.
			return (string)_databaseAccess.ExecuteSQLScalar("SELECT SERVERPROPERTY ('productversion')", 7200);
		}

		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public string GetDatabaseEdition() {
			return (string)_databaseAccess.ExecuteSQLScalar("SELECT SERVERPROPERTY ('edition')", 7200);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetBinaryDataPrograms() {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 1000 }, "k2_bdc_get_programs");
		}
		
		/// <summary>
		/// The data parameter's name carries an =Image suffix, the only name in this class with
		/// one. The scalar comes back as an int through Util.CheckForNullInteger, the same type
		/// ConnectFileToVersion and GetFile take as BDF_Id.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public int UploadFile(string BDF_FileName, int BDF_Size, DateTime BDF_Date, byte[] BDF_Data) {
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_bdc_upload_file", "BDF_FileName", BDF_FileName, "BDF_Size", BDF_Size, "BDF_Date", BDF_Date, "BDF_Data=Image", BDF_Data));
		}
		
		/// <summary>
		/// Returns the procedure's scalar as an int, the same type ClearContent and
		/// ConnectFileToVersion take as BDV_Id.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public int GetOrCreateVersion(BDP_BinaryDataProgram BDP_Id, string BDV_Version) {
			return Util.CheckForNullInteger(_databaseAccess.ExecuteScalar("k2_bdc_upload_get_or_create_version", "BDP_Id", (int)BDP_Id, "BDV_Version", BDV_Version));
		}
				
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool ClearContent(int BDV_Id) {
			return _databaseAccess.ExecuteNonQuery("k2_bdc_upload_clear_content", "BDV_Id", BDV_Id);
		}
			
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool ConnectFileToVersion(int BDF_Id, int BDV_Id, string Folder) {
			return _databaseAccess.ExecuteNonQuery("k2_bdc_upload_connect_file_to_version", "BDF_Id", BDF_Id, "BDV_Id", BDV_Id, "Folder", Folder);
		}
		
		/// <summary>
		/// ExecuteModel maps the procedure's result onto a BinaryDataVersion. This lookup goes by
		/// program and version string, while GetLatestVersion goes by program id alone and takes a
		/// plain int, not the enum.
		/// </summary>
		[MethodAccess(AOB_AccessObject.OfficeService, ACL_AccessLevel.Read)]
		public BinaryDataVersion GetVersion(BDP_BinaryDataProgram BDP_Id, string BDV_Version) {
			return _databaseAccess.ExecuteModel<BinaryDataVersion>("k2_bdc_download_get_version", "BDP_Id", (int)BDP_Id, "BDV_Version", BDV_Version);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public BinaryDataVersion GetLatestVersion(int BDP_Id) {
			return _databaseAccess.ExecuteModel<BinaryDataVersion>("k2_bdc_download_get_latest_version", "BDP_Id", BDP_Id);
		}
		
		/// <summary>
		/// ExecuteModels maps each row of the result onto one list entry.
		/// </summary>
		[MethodAccess(AOB_AccessObject.OfficeService, ACL_AccessLevel.Read)]
		public List<BinaryDataFileFileListFile> GetFileList(int BDV_Id) {
			return _databaseAccess.ExecuteModels<BinaryDataFileFileListFile>("k2_bdc_download_get_file_list", "BDV_Id", BDV_Id);
		}
		
		/// <summary>
		/// A result with no rows gives null instead of an indexing error. Otherwise the BDF_Data
		/// column of the first row is cast to byte[], with a 120 TimeoutSeconds wait.
		/// </summary>
		[MethodAccess(AOB_AccessObject.OfficeService, ACL_AccessLevel.Read)]
		public byte[] GetFile(int BDF_Id) {
			DataSet result = _databaseAccess.ExecuteDataSet(new ExecuteSettings{TimeoutSeconds = 120}, "k2_bdc_download_get_file", "BDF_Id", BDF_Id);
			if (Util.DataSetEmpty(result))
				return null;
			return (byte[])result.Tables[0].Rows[0]["BDF_Data"];
		}

		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetProgramInformation(BDP_BinaryDataProgram BDP_Id) {
			return _databaseAccess.ExecuteDataSet("k2_bdc_get_program_information", "BDP_Id", (int)BDP_Id);
		}

		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetInstalledPrograms(string BPI_ComputerName) {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{TimeoutSeconds = 60}, "k2_bdc_get_installed_programs", "BPI_ComputerName", BPI_ComputerName);
		}

		[MethodAccess(AOB_AccessObject.OfficeService, ACL_AccessLevel.Read)]
		public DataSet GetProgramServerInstallations(int OFF_Id, BDP_BinaryDataProgram BDP_Id) {
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{TimeoutSeconds = 60}, "k2_bdc_get_program_server_installations", "OFF_Id", OFF_Id, "BDP_Id", (int)BDP_Id);
		}
		
		/// <summary>
		/// Both flags go to the procedure, and Util.CheckForNullBool turns its scalar into the
		/// answer.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool ShouldBackupOrDailyTasksBePerformedNow(bool backup, bool isCyritiaCloud) {
			return Util.CheckForNullBool(_databaseAccess.ExecuteScalar("k2_sys_daily_tasks_perform_now", "backup", backup, "isCyritiaCloud", isCyritiaCloud));
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetAutoGenerateTimes() {
			return _databaseAccess.ExecuteDataSet("k2_sys_auto_generate_orders_times");
		}
		
		/// <summary>
		/// The procedure's scalar goes through Util.CheckForNullableDate, so the caller gets a date
		/// or null.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DateTime? SaveDailyTasksLog(bool SDL_Failed, bool SDL_Backup) {
			return Util.CheckForNullableDate(_databaseAccess.ExecuteScalar("k2_sys_save_daily_tasks_log", "SDL_Failed", SDL_Failed, "SDL_Backup", SDL_Backup));
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool SaveGenerateOrdersLog() {
			return _databaseAccess.ExecuteNonQuery("k2_sys_save_generate_orders_log");
		}

		/// <summary>
		/// Runs whatever command text the caller builds. 36000 is the largest timeout value in this
		/// class.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool RunDailyTasksStoredProcedure(string commandText) {
			return _databaseAccess.ExecuteSQLNoResult(commandText, 36000);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetDispatchSnapshot(int OFF_Id) {
			return _databaseAccess.ExecuteDataSet("k2_sys_get_dispatch_snapshot", "OFF_Id", OFF_Id);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetDispatchLog(int OFF_Id) {
			return _databaseAccess.ExecuteDataSet("k2_sys_get_dispatch_log", "OFF_Id", OFF_Id);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetInvoiceLog(int OFF_Id) {
			return _databaseAccess.ExecuteDataSet("k2_sys_get_invoice_log", "OFF_Id", OFF_Id);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public DataSet GetActiveDevices(int OFF_Id) {
			// Gets 300 TimeoutSeconds, more than the other office log lookups beside it, which
			// pass no ExecuteSettings.
			return _databaseAccess.ExecuteDataSet(new ExecuteSettings{ TimeoutSeconds = 300 }, "k2_sys_get_active_devices", "OFF_Id", OFF_Id);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool SaveLastLogIdSent(int OFF_Id, int DLO_Id) {
			return _databaseAccess.ExecuteNonQuery("k2_sys_save_last_log_id_sent",
                "OFF_Id", OFF_Id,
                "DLO_Id", DLO_Id);
		}
		
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool SaveLastInvoiceLogSent(int OFF_Id, DateTime INH_CreateDate) {
			return _databaseAccess.ExecuteNonQuery("k2_sys_save_last_invoice_log_sent",
                "OFF_Id", OFF_Id,
                "INH_CreateDate", INH_CreateDate);
		}
		
		/// <summary>
		/// All twelve version numbers are nullable and go through unchanged. Xamarin and Android
		/// each have a plain Major, Minor, Build triple and an Optional-prefixed one.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool SetPDAClientVersionsK2(int OFF_Id, int? MajorXamarin, int? MinorXamarin, int? BuildXamarin, int? OptionalMajorXamarin, int? OptionalMinorXamarin, int? OptionalBuildXamarin, int? MajorAndroid, int? MinorAndroid, int? BuildAndroid, int? OptionalMajorAndroid, int? OptionalMinorAndroid, int? OptionalBuildAndroid) {
			return _databaseAccess.ExecuteNonQuery("k2_mse_save_pda_version_from_faq",
				"OFF_Id", OFF_Id,
				"MajorXamarin", MajorXamarin,
				"MinorXamarin", MinorXamarin,
				"BuildXamarin", BuildXamarin,
				"OptionalMajorXamarin", OptionalMajorXamarin,
				"OptionalMinorXamarin", OptionalMinorXamarin,
				"OptionalBuildXamarin", OptionalBuildXamarin,
				"MajorAndroid", MajorAndroid,
				"MinorAndroid", MinorAndroid,
				"BuildAndroid", BuildAndroid,
				"OptionalMajorAndroid", OptionalMajorAndroid,
				"OptionalMinorAndroid", OptionalMinorAndroid,
				"OptionalBuildAndroid", OptionalBuildAndroid);
		}

		/// <summary>
		/// routing and multiRouting reach the procedure as GIP_Routing and GIP_MultiRouting.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool SetMapNGuideEnabled(int OFF_Id, bool routing, bool multiRouting) {
			return _databaseAccess.ExecuteNonQuery("k2_gip_set_MapNGuide_active", "OFF_Id", OFF_Id, "GIP_Routing", routing, "GIP_MultiRouting", multiRouting);
		}

		/// <summary>
		/// Builds a second MainService on the same database access object, asks it through
		/// LocalIsUpdateInProgress, and prints a console line when the answer is true. Any
		/// exception here, like any inside LocalIsUpdateInProgress, yields false, so a failed
		/// lookup reads as no update in progress.
		/// </summary>
		[MethodAccess(AOB_AccessObject.OfficeService, ACL_AccessLevel.Read)]
		public bool IsUpdateInProgress() {
			try {
				var us = new MainService(_databaseAccess);
				if (us.LocalIsUpdateInProgress()) {
					System.Console.WriteLine("Update in progress");
					return true;
				} 
				return false;
			} catch {
				return false;
			}
		}

		/// <summary>
		/// Uses 5 TimeoutSeconds so a slow lookup gives up early. Returns false for a thrown
		/// exception; otherwise the answer is whatever Util.CheckForNullBool makes of the scalar.
		/// </summary>
		[MethodAccess(AOB_AccessObject.OfficeService, ACL_AccessLevel.Read)]
		public bool LocalIsUpdateInProgress() {
			try {
				return Util.CheckForNullBool(_databaseAccess.ExecuteScalar(new ExecuteSettings{TimeoutSeconds = 5}, "k2_sys_get_update_in_progress"));
			} catch (Exception) {
				return false;
			}
		}
		
		/// <summary>
		/// Sets the office's flag with the same short timeout. A thrown exception comes back as
		/// false, which the caller cannot tell apart from a false result of ExecuteNonQuery.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool SetUpdateInProgress(int OFF_Id, bool SYS_UpdateInProgress) {
			try {
				return _databaseAccess.ExecuteNonQuery(new ExecuteSettings{TimeoutSeconds = 5}, "k2_sys_set_update_in_progress", 
				    "OFF_Id", OFF_Id,
				    "SYS_UpdateInProgress", SYS_UpdateInProgress);
			} catch (Exception) {
				return false;
			}
		}

		/// <summary>
		/// Runs the caller's batch as given, with the 7200 value the other admin batches pass.
		/// </summary>
		[MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
		public bool RunSql(string sql) {
			return _databaseAccess.ExecuteSQLNoResult(sql, 7200);
		}

        /// <summary>
        /// Opens a separate connection with a transaction, runs the SQL inside it and returns its
        /// scalar. The finally block then rolls back and closes, so whatever the statement changed
        /// is undone even when execution throws; the exception still reaches the caller. The return
        /// value is read before the rollback runs.
        /// </summary>
        [MethodAccess(AOB_AccessObject.UpdateServerService, ACL_AccessLevel.Read)]
        public object RunSqlAndReturnScalarRollbacked(string sql, int timeout) {
            var transaction = _databaseAccess.OpenNewConnectionAndBeginTransaction();
            try {
                return _databaseAccess.ExecuteSQLScalar(sql, timeout, false, transaction);
            }
            finally {
                _databaseAccess.RollbackTransactionAndCloseConnection(transaction);
            }
        }
	}
}
