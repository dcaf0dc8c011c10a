/*
 * Installs the suite's programs and databases on a machine by passing each step to server proxies,
 * upload and download helpers, an XML import and a dacpac tool, and reports progress through one
 * NewStatus event. Status from the lazily created Import and DacPacTool instances, from upload
 * FileDone events and from child process output all goes through OnNewStatus, so a caller
 * subscribes once. InstallProgram is the main path. For an install it downloads the latest
 * version, writes settings, registers an IIS application or a Windows service, and adds shortcuts,
 * event sources, update registration and folder rights. For an uninstall it removes the
 * registration and the service. Many step methods catch exceptions and return false or report them
 * as status, while the thin pass-throughs let exceptions propagate.
 */
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Update;
using Cyritia.Main.Update.Installation.InstallPrograms;
using Office = Cyritia.Main.Update.Installation.InstallPrograms.Office;
using Cyritia.Main.Update.Tools;
using Cyritia.Main.Update.XMLImport;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Diagnostics;
using System.DirectoryServices;
using System.IO;
using System.Runtime.InteropServices;
using System.Security.AccessControl;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text;
using System.Threading.Tasks;

namespace Cyritia.Main.Update.Installation
{
  /// <summary>
  /// Holds at most one Import and one DacPacTool per instance, so terminology, fixed id values and
  /// transactions set through the Import property persist across calls on the same InstallTool.
  /// </summary>
  public class InstallTool
  {
    /// <summary>
    /// Backing field for the Import property; stays null until first use, and is subscribed to
    /// exactly once when created.
    /// </summary>
    Import __import;
    /// <summary>
    /// Backing field for the DacPacTool property, created and subscribed on first access in the
    /// same way as the import.
    /// </summary>
    Compare.DacPacTool _dacPacTool;

    public event EventHandler<NewStatusEventArgs> NewStatus;
    /// <summary>
    /// Central sink for all progress messages; error marks a message as a failure for the
    /// subscriber to display differently.
    /// </summary>
    protected void OnNewStatus(string text, bool error)
    {
      // Subscriber exceptions are logged and swallowed, so a failing status handler cannot abort
      // an install or import step in progress.
      try
      {
        if (NewStatus != null)
          NewStatus(this, new NewStatusEventArgs(text, error));
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
      }
    }

    Import Import
    {
      get
      {
        // Creating and subscribing in the same branch ensures import_NewStatus is attached only
        // once, however often the property is read.
        if (__import == null)
        {
          __import = new Import();
          __import.NewStatus += import_NewStatus;
        }

        return __import;
      }
    }
    /// <summary>
    /// Relays import progress to this tool's own subscribers unchanged.
    /// </summary>
    private void import_NewStatus(object sender, NewStatusEventArgs e)
    {
      OnNewStatus(e.Text, e.Error);
    }


    /// <summary>
    /// Turns each finished upload into a status line; an upload error is passed on as an error
    /// status.
    /// </summary>
    private void upload_FileDone(object sender, FileDoneEventArgs e)
    {
      OnNewStatus("Uploaded: " + e.FileName, e.Error);
    }

    public bool IsLocalHostDatabaseAvailable()
    {
      var dt = ServerProxyFactory.CreateDatabaseToolsObject();
      return dt.IsLocalHostDatabaseAvailable();
    }

    public bool CreateDatabase(string name)
    {
      var dt = ServerProxyFactory.CreateDatabaseToolsObject();
      return dt.CreateDatabase(name, null);
    }

    /// <summary>
    /// Returns true whether the folder already existed or was just created; any IO or permission
    /// exception is logged and gives false.
    /// </summary>
    public bool CreateBackupFolder(int OFF_Id, string folderName)
    {
      try
      {
        if (Directory.Exists(folderName))
          return true;
        Directory.CreateDirectory(folderName);
        return true;
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
        return false;
      }
    }

    /// <summary>
    /// Each folder is created only if missing, and the two are independent; a failure on the
    /// storage folder still leaves a newly created drop folder in place.
    /// </summary>
    public bool CreateAttachmentFolders(string dropFolder, string storageFolder)
    {
      try
      {
        if (!Directory.Exists(dropFolder))
          Directory.CreateDirectory(dropFolder);

        if (!Directory.Exists(storageFolder))
          Directory.CreateDirectory(storageFolder);

        return true;
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
        return false;
      }
    }

    public void ClearTerminology()
    {
      Import.ClearTerminology();
    }

    /// <summary>
    /// The office id is registered as a fixed id value before importing, so rows written by the
    /// import can take it.
    /// </summary>
    public bool ImportFile(string sourcePath, string fileName, int OFF_Id, int DTT_Id, bool useTransaction)
    {
      Import.AddFixedIdValue("OFF_Id", OFF_Id.ToString());
      // With useTransaction false, the import runs without an explicit transaction, and a failure
      // leaves whatever rows were written before it.
      if (useTransaction)
      {
        OnNewStatus("Starting transaction", false);
        Import.BeginTransaction();
      }
      (bool ok, string errorMessage) = Import.PeformImport(sourcePath, fileName, DTT_Id, OFF_Id, true);
      // Commit or rollback is chosen only by the ok flag returned from the import; the error
      // message is always appended to the final status line, even on success.
      if (useTransaction)
        if (ok)
        {
          OnNewStatus("Committing transaction", false);
          Import.CommitTransaction();
        }
        else
        {
          OnNewStatus("Rollbacking transaction", true);
          Import.RollbackTransaction();
        }
      OnNewStatus((ok ? "Done" : "Failed") + " " + errorMessage, !ok);
      return ok;
    }

    /// <summary>
    /// Unlike the neighbouring proxy pass-throughs, this one logs any exception and returns false
    /// instead of propagating it.
    /// </summary>
    public bool EnterSystemTableData(int DTT_Id, string backupPath, string guid)
    {
      try
      {
        var _installationTool = ServerProxyFactory.CreateUpdateInstallationToolObject();
        return _installationTool.EnterSystemTableData(DTT_Id, backupPath, guid);
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
        return false;
      }
    }

    /// <summary>
    /// A new proxy is created on each call, and exceptions from it are not caught here.
    /// </summary>
    public bool SetSysadmin(string trustedUsers)
    {
      var _installationTool = ServerProxyFactory.CreateUpdateInstallationToolObject();
      return _installationTool.SetSysadmin(trustedUsers);
    }

    public bool CreateDatabaseRoleAndAssignexecutionRights(string trustedUsers, string groupName)
    {
      var _installationTool = ServerProxyFactory.CreateUpdateInstallationToolObject();
      return _installationTool.CreateDatabaseRoleAndAssignexecutionRights(trustedUsers, groupName);
    }

    /// <summary>
    /// Each office and system setting call creates its own Upload instance, so no state is carried
    /// between these setter methods.
    /// </summary>
    public bool SetOfficeVersion(int OFF_Id, string version)
    {
      Upload upload = new Upload();
      return upload.SetOfficeVersion(OFF_Id, version);
    }

    /// <summary>
    /// Runs the external database tool through the dotnet host with the current connection's
    /// settings; if the tool's dll is absent, demo data is skipped and the method reports success.
    /// </summary>
    public bool CreateDemoData(int OFF_Id, string basePath)
    {
      try
      {
        string toolPath = Path.Combine(basePath, "DatabaseTool\\Cyritia.Main.DatabaseTool.dll");
        if (File.Exists(toolPath))
        {
          StringBuilder sb = new StringBuilder();
          DbConnectionStringBuilder cs = new DbConnectionStringBuilder();
          // DbConnectionStringBuilder matches keys case-insensitively; reading a missing server or
          // database key throws, which the catch turns into a false result.
          cs.ConnectionString = CallerBase.ConnectionString;
          var server = cs["server"];
          var userId = cs.ContainsKey("username") ? cs["username"] : null;
          var password = cs.ContainsKey("password") ? cs["password"] : null;
          // Any integrated security value other than false or no counts as true; for example SSPI
          // gives true, and a missing key gives false.
          var integratedValue = cs.ContainsKey("integrated security") ? Convert.ToString(cs["integrated security"]).Trim().ToLowerInvariant() : "false";
          var integrated = integratedValue != "false" && integratedValue != "no";
          var databaseName = cs["database"];

          // The tool path is quoted so that spaces in the install folder survive as a single
          // argument to dotnet.
          sb.Append("\"" + toolPath + "\" ");
          sb.Append("/createdemodataaction ");
          sb.Append(string.Format("/server=\"{0}\" ", EscapeArgument(server)));
          sb.Append(string.Format("/databaseName=\"{0}\" ", EscapeArgument(databaseName)));
          sb.Append(string.Format("/username=\"{0}\" ", EscapeArgument(userId)));
          sb.Append(string.Format("/password=\"{0}\" ", EscapeArgument(password)));
          sb.Append(string.Format("/integratedSecurity=\"{0}\" ", integrated));

          string arguments = sb.ToString();

          // Only exit code 0 counts as success; the tool's output has already been forwarded as
          // status lines while it ran.
          return RunCommand("dotnet", arguments) == 0;
        }
        else
          return true;
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
        return false;
      }
    }

    /// <summary>
    /// Escapes a value for use inside a double-quoted Windows command-line argument: backslashes
    /// are literal unless they precede a quote or the closing quote, so they are counted and
    /// emitted only once the next character is known.
    /// </summary>
    static string EscapeArgument(object value)
    {
      // A null value becomes empty text, so a missing user name or password is passed as an empty
      // quoted argument.
      string text = value == null ? "" : value.ToString();
      StringBuilder sb = new StringBuilder();
      int backslashes = 0;
      foreach (char ch in text)
      {
        if (ch == '\\')
        {
          backslashes++;
          continue;
        }
        // Before a quote, n backslashes become 2n+1 so the quote stays literal; for example a\"b
        // becomes a\\\"b.
        if (ch == '"')
          sb.Append('\\', backslashes * 2 + 1);
        else
          sb.Append('\\', backslashes);
        sb.Append(ch);
        backslashes = 0;
      }
      // Trailing backslashes are doubled so the closing quote added by the caller is not escaped;
      // for example C:\dir\ becomes C:\dir\\.
      sb.Append('\\', backslashes * 2);
      return sb.ToString();
    }

    /// <summary>
    /// Starts a hidden process and blocks until it exits, returning its exit code; output and error
    /// lines arrive through the handlers below on other threads.
    /// </summary>
    int RunCommand(string path, string arguments)
    {
      Process pr = new Process();
      pr.StartInfo.FileName = path;
      pr.StartInfo.Arguments = arguments;
      pr.StartInfo.RedirectStandardOutput = true;
      pr.StartInfo.RedirectStandardError = true;
      // Redirecting streams requires UseShellExecute false.
      pr.StartInfo.UseShellExecute = false;
      pr.EnableRaisingEvents = true;
      pr.StartInfo.CreateNoWindow = true;
      pr.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
      pr.ErrorDataReceived += new DataReceivedEventHandler(Pr_ErrorDataReceived);
      pr.OutputDataReceived += new DataReceivedEventHandler(Pr_OutputDataReceived);
      pr.Start();
      // Asynchronous reading must start before WaitForExit, or a child that fills its output pipe
      // would block forever while this thread waits.
      pr.BeginOutputReadLine();
      pr.BeginErrorReadLine();
      // The parameterless WaitForExit also waits for the redirected streams to be drained, so all
      // output has been reported once the exit code is read.
      pr.WaitForExit();
      return pr.ExitCode;
    }

    /// <summary>
    /// A null Data marks the end of the stream and is not reported.
    /// </summary>
    private void Pr_ErrorDataReceived(object sender, DataReceivedEventArgs e)
    {
      if (e.Data != null)
        OnNewStatus(e.Data, true);
    }

    private void Pr_OutputDataReceived(object sender, DataReceivedEventArgs e)
    {
      if (e.Data != null)
        OnNewStatus(e.Data, false);
    }

    public bool SetOfficeName(int OFF_Id, string OFF_Name)
    {
      Upload upload = new Upload();
      return upload.SetOfficeName(OFF_Id, OFF_Name);
    }

    public bool SetOfficeServers(int OFF_Id, string OFF_FileRetriever, string OFF_FileRetrieverPort, string OFF_MessageServer, string OFF_MessageServerPort, string OFF_MessageProxy)
    {
      Upload upload = new Upload();
      return upload.SetOfficeServers(OFF_Id, OFF_FileRetriever, OFF_FileRetrieverPort, OFF_MessageServer, OFF_MessageServerPort, OFF_MessageProxy);
    }

    public bool SetSystemServers(string SYS_FileRetriever, string SYS_FileRetrieverPort, string SYS_MessageServer, string SYS_MessageServerPort, string SYS_MessageProxy, string SYS_UpdateServer, string SYS_UpdateDownloadFolder)
    {
      Upload upload = new Upload();
      return upload.SetSystemServers(SYS_FileRetriever, SYS_FileRetrieverPort, SYS_MessageServer, SYS_MessageServerPort, SYS_MessageProxy, SYS_UpdateServer, SYS_UpdateDownloadFolder);
    }

    public bool RegisterAttachmentPoller(int OFF_Id, string dropFolder, string storageFolder, bool connectByFreightBill)
    {
      Upload upload = new Upload();
      return upload.RegisterAttachmentPoller(OFF_Id, dropFolder, storageFolder, connectByFreightBill);
    }

    /// <summary>
    /// The FileDone handler is attached only for the duration of this upload, so status lines are
    /// not sent twice if the method is called again.
    /// </summary>
    public bool UploadFiles(int OFF_Id, BDP_BinaryDataProgram BDP_Id, string version, string path, bool recursive, bool includeSettingsFile)
    {
      UploadedFileCache uploadedFileCache = new UploadedFileCache();
      Upload upload = new Upload();
      upload.FileDone += upload_FileDone;
      var ret = upload.UploadFiles(OFF_Id, BDP_Id, version, path, recursive, includeSettingsFile, uploadedFileCache);
      upload.FileDone -= upload_FileDone;
      return ret;
    }

    /// <summary>
    /// Uploads every program listed by the server from its subfolder under path, recursively and
    /// without the settings file, sharing one UploadedFileCache across all programs.
    /// </summary>
    public bool UploadFiles(int OFF_Id, string version, string path)
    {
      try
      {
        UploadedFileCache uploadedFileCache = new UploadedFileCache();
        var _mainService = ServerProxyFactory.CreateUpdateMainServiceObject();
        Upload upload = new Upload();
        bool ok = true;
        upload.FileDone += upload_FileDone;

        DataSet ds = _mainService.GetBinaryDataPrograms();
        // Failing to read the program list aborts before any upload, unlike a single program's
        // failure below, which only marks the result.
        if (Util.DataSetNothing(ds))
        {
          OnNewStatus("Error getting program destination information", true);
          return false;
        }

        foreach (DataRow row in ds.Tables[0].Rows)
        {
          BDP_BinaryDataProgram BDP_Id = (BDP_BinaryDataProgram)(int)row["BDP_Id"];
          string BDP_Name = (string)row["BDP_Name"];
          string BDP_Folder = (string)row["BDP_Folder"];
          OnNewStatus("Uploading " + BDP_Name, false);
          // Programs with an empty folder are skipped; a failed program sets ok to false but the
          // loop goes on with the rest.
          if ((BDP_Folder != "") && !upload.UploadFiles(OFF_Id, BDP_Id, version, path + "\\" + BDP_Folder, true, false, uploadedFileCache))
          {
            OnNewStatus("Error uploading files", true);
            ok = false;
          }
        }
        return ok;
      }
      catch (Exception ex)
      {
        // Exceptions here are reported as status with the full exception text rather than logged.
        OnNewStatus("Upload files failed: " + ex.ToString(), true);
        return false;
      }
    }

    /// <summary>
    /// Splits text at runs of CR and LF, except where the break falls between apostrophes; a run of
    /// several break characters ends just one line. For "a\r\nb" the run at positions 1 and 2 gives
    /// counter 2, so at b the line is Substring(0, 3-0-2) = "a" and the tail gives "b".
    /// </summary>
    string[] SplitIntoLines(string text)
    {
      List<string> ret = new List<string>();
      bool withinDoubleQuote = false;
      int newLineCounter = 0;
      int newLinePos = 0;

      for (int pos = 0; pos < text.Length; pos++)
      {
        bool isNewLine = (text[pos] == '\r') || (text[pos] == '\n');

        // A line is emitted only when a non-break character follows a run of breaks, so blank
        // lines collapse into the run; leading breaks yield one empty string, and whitespace-only
        // lines are kept.
        if ((newLineCounter > 0) && !isNewLine)
        {
          //String found
          string line = text.Substring(newLinePos, pos - newLinePos - newLineCounter);
          ret.Add(line);
          newLinePos = pos;
          newLineCounter = 0;
        }

        // Each apostrophe toggles the flag, so line breaks inside an apostrophe-delimited literal
        // are not counted and stay inside the current line.
        if (text[pos] == '\'')
          withinDoubleQuote = !withinDoubleQuote;

        if (!withinDoubleQuote && isNewLine)
          newLineCounter++;
      }

      // Emits the last line without its trailing breaks; empty text or text made only of breaks
      // adds nothing here.
      if (newLinePos < text.Length - newLineCounter)
        ret.Add(text.Substring(newLinePos, text.Length - newLinePos - newLineCounter));

      return ret.ToArray();
    }

    /// <summary>
    /// Groups the non-blank lines from SplitIntoLines into chunks of linesPerChunk, each line
    /// ending with Environment.NewLine; lines a, b, c with a chunk size of 2 give "a\r\nb\r\n" and
    /// "c\r\n" on Windows.
    /// </summary>
    public string[] SplitLines(string text, int linesPerChunk)
    {
      List<string> ret = new List<string>();
      var lines = SplitIntoLines(text);
      StringBuilder sb = new StringBuilder();
      int cnt = 0;
      for (int i = 0; i < lines.Length; i++)
      {
        if (!string.IsNullOrWhiteSpace(lines[i]))
        {
          sb.AppendLine(lines[i]);
          cnt++;
          // linesPerChunk must be positive; zero makes this modulo throw DivideByZeroException.
          if ((cnt % linesPerChunk) == 0)
          {
            ret.Add(sb.ToString());
            sb.Clear();
          }
        }
      }
      // The remainder smaller than a full chunk becomes the last chunk.
      if (sb.Length > 0)
      {
        ret.Add(sb.ToString());
        sb.Clear();
      }
      return ret.ToArray();
    }

    public bool LoadTerminology(int OFF_Id, int DTT_Id)
    {
      Import.LoadTerminology(OFF_Id, DTT_Id);
      return true;
    }

    /// <summary>
    /// Rows whose Load fails for the given instance are left out, so the list can be shorter than
    /// the server result or empty.
    /// </summary>
    public List<BinaryDataProgram> GetInstalledPrograms(string BPI_ComputerName, string instanceName)
    {
      List<BinaryDataProgram> ret = new List<BinaryDataProgram>();
      var mainService = ServerProxyFactory.CreateUpdateMainServiceObject();
      DataSet ds = mainService.GetInstalledPrograms(BPI_ComputerName);
      if (Util.DataSetEmpty(ds))
        return ret;

      foreach (DataRow row in ds.Tables[0].Rows)
      {
        BinaryDataProgram bi = new BinaryDataProgram();
        if (bi.Load(row, instanceName))
          ret.Add(bi);
      }

      return ret;
    }

    /// <summary>
    /// Only the first returned row is used; an empty result or a failed load gives null, not an
    /// exception.
    /// </summary>
    public BinaryDataProgram GetProgramInformation(BDP_BinaryDataProgram BDP_Id, string instanceName)
    {
      BinaryDataProgram bi = new BinaryDataProgram();
      var _mainService = ServerProxyFactory.CreateUpdateMainServiceObject();
      DataSet ds = _mainService.GetProgramInformation(BDP_Id);
      if (Util.DataSetEmpty(ds))
        return null;
      if (!bi.Load(ds.Tables[0].Rows[0], instanceName))
        return null;
      return bi;
    }

    /// <summary>
    /// Offices that fail to load from their row are skipped rather than reported.
    /// </summary>
    public List<Office> GetOffices()
    {
      List<Office> ret = new List<Office>();
      var _mainService = ServerProxyFactory.CreateUpdateMainServiceObject();
      DataSet ds = _mainService.GetOffices();
      if (Util.DataSetEmpty(ds))
        return ret;

      foreach (DataRow row in ds.Tables[0].Rows)
      {
        Office off = new Office();
        if (off.Load(row))
          ret.Add(off);
      }

      return ret;
    }

    /// <summary>
    /// Builds the list from the terminology enum, not from the server, in the enum's value order;
    /// the member with value 1 is marked as the default.
    /// </summary>
    public List<Terminology> GetTerminologies()
    {
      List<Terminology> ret = new List<Terminology>();
      foreach (var value in Enum.GetValues(typeof(DTT_Terminology)))
      {
        Terminology ter = new Terminology();
        ter.DTT_Id = (int)value;
        ter.DTT_Name = ((DTT_Terminology)value).ToString();
        ter.DTT_Default = (int)value == 1;
        ret.Add(ter);
      }
      return ret;
    }

    /// <summary>
    /// Returns false only when no version is found, shortcut creation fails or folder rights cannot
    /// be set. Hosting bundle, IIS and service registration failures are only reported as status,
    /// and an action other than install or uninstall does nothing and returns true.
    /// </summary>
    public bool InstallProgram(BinaryDataProgram bdp, string fileRetriever, int? fileRetrieverPort, string messageServer, int? messageServerPort, string messageProxy, string computerName, bool registerForUpdateSatellite, bool setAccessRights, string instanceName)
    {
      // Registers an event log source only if it is not yet known; creating sources normally needs
      // administrative rights.
      void createSourceIfMissing(string source)
      {
        if (!EventLog.SourceExists(source))
          EventLog.CreateEventSource(source, "");
      }

      var offices = GetOffices();
      var Terminologies = GetTerminologies();
      Download download = new Download();
      CleanFiles cleanUp = new CleanFiles();
      var ss = ServerProxyFactory.CreateUpdateSatelliteObject();

      if (bdp.InstallAction == BinaryDataProgram.Actions.Install)
      {
        OnNewStatus("Installing program: " + bdp.BDP_Name, false);
        //NetCore hosting bundle is needed
        var installWebAppWithNetCore = NetCoreHostingBundleInstaller.NetCoreWebOrProgram(bdp.BDP_Id);
        // A failure to install the hosting bundle is only reported, and the program install goes
        // on.
        if (installWebAppWithNetCore)
        {
          NetCoreHostingBundleInstaller b = new NetCoreHostingBundleInstaller();
          if (!b.HasNetCoreHostingBundle())
          {
            OnNewStatus("Installing NETCore hosting bundle", false);
            if (!b.DownloadAndInstallNetCoreHostingBundle())
              OnNewStatus("Failed installing NETCore hosting bundle: " + b.ErrorMessage, true);
            else
              OnNewStatus("Installing NETCore hosting bundle Ok", false);
          }
        }

        // A trailing backslash is required because later steps build paths by plain concatenation
        // and strip exactly one last character for the update registration.
        if (!bdp.BPI_Path.EndsWith(@"\"))
          bdp.BPI_Path += @"\";

        OnNewStatus("Downloading files: " + bdp.BPI_Path, false);
        var BDV = download.GetLatestVersion(bdp.BDP_Id);
        if (BDV == null)
        {
          OnNewStatus("No files found.", true);
          return false;
        }
        // Cleanup runs with the same version id and path before the download, so it never acts on
        // the files downloaded in this run.
        cleanUp.RemoveFiles(BDV.BDV_Id, bdp.BPI_Path);
        download.DownloadVersion(BDV.BDV_Id, bdp.BPI_Path);

        OnNewStatus("Creating settings file", false);
        bdp.WriteSettingsFile(bdp.BPI_Path, installWebAppWithNetCore);

        var serviceName = bdp.ServiceName(instanceName);
        // A null service name is treated as empty and falls to the default case, where nothing is
        // registered.
        switch ((serviceName ?? "").ToLower())
        {
          case "w3svc":
            {
              //Register web application
              RegisterWebApplication regWebApp = new RegisterWebApplication();
              string app = bdp.BDP_Folder;
              // With an instance name the web application is nested under it; for example instance
              // Test and folder Web give Test/Web.
              if (!string.IsNullOrEmpty(instanceName))
                app = instanceName + "/" + app;
              OnNewStatus("Registering application pool and web application", false);
              // Both trailing flags are true only when the program is not hosted with .NET Core.
              if (regWebApp.CreateOrUpdateApp(app, bdp.BPI_Path, bdp.BDP_Id, instanceName, !installWebAppWithNetCore, !installWebAppWithNetCore))
                OnNewStatus("Registering application pool and web application OK", false);
              else
                OnNewStatus("Registering application pool and web application failed: " + regWebApp.ErrorMessage, true);
            }
            break;
          default:
            {
              if (!string.IsNullOrEmpty(serviceName))
              {
                //Install service
                OnNewStatus("Registering service: " + serviceName, false);
                // The service executable path is the folder with its trailing backslash plus the
                // application file name; a registration failure is reported but the start is still
                // attempted.
                InstallService(serviceName, serviceName, bdp.BPI_Path + bdp.BDP_ApplicationName);
                StartService(serviceName);
              }
            }
            break;
        }
        if ((bdp.BDP_Id == BDP_BinaryDataProgram.PlaneMonitor) || (bdp.BDP_Id == BDP_BinaryDataProgram.PlaneMonitorMap))
        {
          string StartMenu = Environment.GetFolderPath(Environment.SpecialFolder.CommonStartMenu);

          string name = "";
          if (bdp.BDP_Id == BDP_BinaryDataProgram.PlaneMonitor)
            name = "Cyritia";
          else if (bdp.BDP_Id == BDP_BinaryDataProgram.PlaneMonitorMap)
            name = "Map";

          // The instance name is appended so that several instances get separate shortcuts; for
          // example instance Test gives "Map Test.lnk".
          if (!string.IsNullOrEmpty(instanceName))
            name = name + " " + instanceName;

          if (!StartMenu.EndsWith(@"\"))
            StartMenu += @"\";
          StartMenu += @"Cyritia\";

          Directory.CreateDirectory(StartMenu);
          ShortcutCreator shortcut = new ShortcutCreator();
          string targetPath = Path.Combine(bdp.BPI_Path, bdp.BDP_ApplicationName);
          string shortcutPath = Path.Combine(StartMenu, name + ".lnk");
          // A shortcut failure ends the install early, so event sources, update registration and
          // folder rights are then skipped.
          if (!shortcut.CreateShortcut(targetPath, shortcutPath, bdp.BDP_Name))
            return false;
        }

        if (bdp.BDP_ApplicationName.Length > 0)
        {
          // The source name is the file name with every ".exe" removed; a renamed variant is
          // registered as a second source only if the prefix replacements change it.
          string name = bdp.BDP_ApplicationName.Replace(".exe", "");
          createSourceIfMissing(name);
          string name2 = name.Replace("Quavozo.K2", "Cyritia.Main");
          name2 = name2.Replace("Quavozo", "Cyritia");
          if (name2 != name)
            createSourceIfMissing(name2);
        }

        if (registerForUpdateSatellite)
        {
          OnNewStatus("Registering program in update service", false);
          // The update program itself is never registered with the update service.
          if (bdp.BDP_Id != BDP_BinaryDataProgram.Update)
          {
            // Strips the trailing backslash added above, so the stored path has none.
            ss.SaveProgramInstallation(bdp.BPI_Id, (int)bdp.BDP_Id, computerName, bdp.BPI_Path.Substring(0, bdp.BPI_Path.Length - 1));
          }
        }
        if (setAccessRights)
        {
          OnNewStatus("Settings access rights to folder (everyone)", false);
          if (!SetAccessRightsToEveryoneToFolder(bdp.BPI_Path))
            return false;
        }

      }
      else if (bdp.InstallAction == BinaryDataProgram.Actions.Uninstall)
      {
        //Uninstall program
        var serviceName = bdp.ServiceName(instanceName);
        OnNewStatus("Removing program from update service", false);
        // A BPI_Id of 0 means there is no stored registration to delete.
        if (bdp.BPI_Id != 0)
          ss.DeleteProgramInstallation(bdp.BPI_Id);
        // Web applications are not stopped or removed here; only Windows services are stopped and
        // unregistered, and the files stay in place.
        if (!string.IsNullOrEmpty(serviceName) && serviceName.ToLower() != "w3svc")
        {
          StopService(serviceName);
          OnNewStatus("Unregistering service: " + serviceName, false);
          UninstallService(serviceName);
        }
      }

      return true;
    }

    /// <summary>
    /// Never throws; both a false result and an exception from the installer are reported as error
    /// status only.
    /// </summary>
    public void InstallService(string serviceName, string displayName, string fileName)
    {
      try
      {
        ServiceInstaller si = new ServiceInstaller();

        if (!si.RegisterService(serviceName, displayName, fileName))
          OnNewStatus("Error registering service: " + si.ErrorMessage, true);
      }
      catch (Exception ex)
      {
        OnNewStatus("Error registering service: " + ex.ToString(), true);
      }
    }

    public void UninstallService(string serviceName)
    {
      try
      {
        ServiceInstaller si = new ServiceInstaller();

        if (!si.UnregisterService(serviceName))
          OnNewStatus("Error unregistering service: " + si.ErrorMessage, true);
      }
      catch (Exception ex)
      {
        OnNewStatus("Error unregistering service: " + ex.ToString(), true);
      }
    }

    /// <summary>
    /// Waits up to 30 seconds for the stopped state; a timeout, an unknown service name or missing
    /// rights throw inside the try and give false after logging.
    /// </summary>
    public bool StopService(string name)
    {
      try
      {
        OnNewStatus("Stopping service: " + name, false);
        using (ServiceController service = new ServiceController(name))
        {
          // An already stopped service is not asked to stop again, so stopping is idempotent.
          if (service.Status != ServiceControllerStatus.Stopped)
          {
            service.Stop();
            service.WaitForStatus(ServiceControllerStatus.Stopped, new TimeSpan(0, 0, 30));
          }
          OnNewStatus("Service stopped: " + name, false);
          return true;
        }
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
        OnNewStatus("Error stopping service: " + name + " " + ex.ToString(), true);
        return false;
      }
    }

    public bool StartService(string name)
    {
      try
      {
        OnNewStatus("Starting service: " + name, false);
        using (ServiceController service = new ServiceController(name))
        {
          var result = service.Status.ToString();
          // Start is requested only if the service is not running yet; a timeout after 30 seconds
          // ends in the catch and returns false.
          if (service.Status != ServiceControllerStatus.Running)
          {
            service.Start();
            service.WaitForStatus(ServiceControllerStatus.Running, new TimeSpan(0, 0, 30));
          }
          OnNewStatus("Service started: " + name, false);
          return true;
        }
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
        OnNewStatus("Error starting service: " + name + " " + ex.ToString(), true);
        return false;
      }
    }

    public List<string> GetDatabases()
    {
      var installationTool = ServerProxyFactory.CreateUpdateInstallationToolObject();
      return installationTool.GetDatabases();
    }

    public bool SetAccessRightsToEveryoneToFolder(string folder)
    {
      return SetAccessRightsToFolder(folder, "Everyone", FileSystemRights.FullControl, AccessControlType.Allow);
    }

    /// <summary>
    /// The rule is granted to the well-known world SID. Container and object inheritance with
    /// PropagationFlags.None apply it to the folder itself and to every subfolder and file beneath
    /// it.
    /// </summary>
    public bool SetAccessRightsToFolder(string folder, string account, FileSystemRights rights, AccessControlType controlType)
    {
      try
      {
        DirectoryInfo folderInfo = new DirectoryInfo(folder);
        DirectorySecurity folderSecurity = folderInfo.GetAccessControl();
        IdentityReference reference = new SecurityIdentifier(WellKnownSidType.WorldSid, null);
        folderSecurity.AddAccessRule(new FileSystemAccessRule(reference, rights,
                                                                       InheritanceFlags.ContainerInherit | InheritanceFlags.ObjectInherit,
                                                                       PropagationFlags.None,
                                                                       controlType));
        // Nothing changes on disk until the modified security descriptor is written back here.
        folderInfo.SetAccessControl(folderSecurity);
        return true;
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
        return false;
      }
    }

    #region Web setup

    /// <summary>
    /// Isolation modes passed to the IIS ADSI AppCreate2 method, which takes 0 for in-process, 1
    /// for out-of-process and 2 for pooled.
    /// </summary>
    public enum IIsInProcessFlags
    {
      InProcess = 0,
      OutOfProcess = 1,
      Pooled = 2,
    }
    /// <summary>
    /// ADSI path to the root of web site 1 on the local machine.
    /// </summary>
    public string RootAdsiPath { get { return "IIS://" + Environment.MachineName + "/W3SVC/1/Root"; } }

    /// <summary>
    /// Marks an existing ADSI directory entry as an application in the given mode, then sets its
    /// friendly name; both changes are saved by the single CommitChanges.
    /// </summary>
    public void CreateApplication(string path, string name, IIsInProcessFlags flag)
    {
      using (DirectoryEntry entry = new DirectoryEntry(path))
      {
        entry.Invoke("AppCreate2", (int)flag);
        entry.Properties["AppFriendlyName"].Value = name;
        entry.CommitChanges();
      }
    }

    public void CreateWebDirectory(string parentPath, string name)
    {
      // An existing child makes this a no-op, so calling it twice is harmless.
      if (EntryExists(parentPath + "/" + name))
        return;

      using (DirectoryEntry parentEntry = new DirectoryEntry(parentPath))
      {
        DirectoryEntry childEntry = (DirectoryEntry)parentEntry.Invoke("Create", "IIsWebDirectory", name);
        childEntry.CommitChanges();
      }
    }

    /// <summary>
    /// Reading Guid forces ADSI to bind to the object, which throws for a missing path; any
    /// exception, including a missing IIS provider, is treated as not existing.
    /// </summary>
    public bool EntryExists(string path)
    {
      try
      {
        using (DirectoryEntry entry = new DirectoryEntry(path))
        {
          return entry.Guid != Guid.Empty;
        }
      }
      catch
      {
        return false;
      }
    }

    #endregion

    /// <summary>
    /// Lazily created like Import, with its status messages relayed through this tool's NewStatus.
    /// </summary>
    public Compare.DacPacTool DacPacTool
    {
      get
      {
        if (_dacPacTool == null)
        {
          _dacPacTool = new Compare.DacPacTool();
          _dacPacTool.NewStatus += _dacPacTool_NewStatus;
        }
        return _dacPacTool;
      }
    }

    private void _dacPacTool_NewStatus(object sender, NewStatusEventArgs e)
    {
      OnNewStatus(e.Text, e.Error);
    }

    public bool UpdateDatabaseStructure(string connectionString, string dacPacPath)
    {
      return DacPacTool.UpdateDatabaseStructure(connectionString, dacPacPath);
    }

    public bool UpdateDatabaseStructure(string connectionString, string databaseName, string dacPacPath)
    {
      return DacPacTool.UpdateDatabaseStructure(connectionString, databaseName, dacPacPath);
    }

    /// <summary>
    /// For viewing only.
    /// </summary>
    public string GetChangeScript(int OFF_Id, string connectionString, string databaseName, string dacPacPath)
    {
      return DacPacTool.GetChangeScript(OFF_Id, connectionString, databaseName, dacPacPath);
    }

    /// <summary>
    /// Runs the update on a thread-pool thread, so NewStatus is raised from that thread and UI
    /// subscribers must marshal back themselves.
    /// </summary>
    public Task<bool> UpdateDatabaseStructureInThread(int OFF_Id, string connectionString, string databaseName, string dacPacPath)
    {
      return Task.Run(() =>
      {
        return UpdateDatabaseStructure(connectionString, databaseName, dacPacPath);
      });
    }

    public bool RunSql(string sql)
    {
      var _installationTool = ServerProxyFactory.CreateUpdateInstallationToolObject();
      return _installationTool.RunSql(sql);
    }
  }
}
