/*
 * Runs a two-stage self-update of a client program. A normal start goes through CheckForUpdate to
 * VerifyClientVersion, which compares the office version from the server with the running version
 * and asks the user. If needed it restarts elevated. It then copies the install folder into a
 * subfolder named after the running version and starts that copy with /update. The copy goes
 * through CheckForUpdate to DownloadAndUpdateProgram, which closes other instances, downloads the
 * new version, copies it over the original folder, starts the updated program and exits. Download
 * and copy helpers report progress to the shared progress dialog through downLoad_FileDone and
 * ILog.AddLog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Threading;
using System.Windows;
using System.Reflection;
using System.Linq;
using System.Resources;
using Cyritia.Main.Common;
using Cyritia.Main.Update.UpdateService;
using Cyritia.Main.Update.UpdateService.UpdateServerApi;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Common.MockClasses;
using System.ServiceProcess;
using System.Diagnostics.CodeAnalysis;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.Update.Tools;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Update
{ 
  /// <summary>
  /// Also acts as the ILog given to UpdateTool, so its log text appears in the real progress dialog
  /// even though UpdateTool itself gets mock dialogs.
  /// </summary>
  public class UpdateProgram:ILog
  {
    private readonly IMessageboxDialogService _messageBoxDialog;
    private readonly IProgressBarDialog _progressBarDialog;
    private readonly IGlobalData _globalData;
    
    /// <summary>
    /// Both dialogs are required and throw ArgumentNullException when null; globalData is stored as
    /// given and supplies the default office and terminology ids.
    /// </summary>
    public UpdateProgram(IMessageboxDialogService messageBoxDialog, IProgressBarDialog progressBarDialog, IGlobalData globalData)
    {
      _globalData = globalData;
      _messageBoxDialog = messageBoxDialog ?? throw new ArgumentNullException(nameof(messageBoxDialog));
      _progressBarDialog = progressBarDialog ?? throw new ArgumentNullException(nameof(progressBarDialog));
    }


    /// <summary>
    /// Every argument is tested against each switch, so a later duplicate overrides an earlier
    /// value and unknown arguments are ignored. /update selects the download-and-replace stage;
    /// otherwise the version check runs, skipping the user prompt when /updateelevate was given.
    /// </summary>
    public bool CheckForUpdate( BDP_BinaryDataProgram BDP_Id, string[] args)
    {

      string destinationFolder = "";
      String version="";
      bool downloadAndUpdateProgram = false;
      bool updateElevate = false;
      int OFF_Id =_globalData.OFF_Id_Default;
      
      if (args.Length>0)
      {
        
        foreach (string prm in args)
        {
          
          if (prm.StartsWith("/destinationfolder="))
            destinationFolder = prm.Replace("/destinationfolder=", "") + "\\";

          if (prm.StartsWith("/version="))
            version = prm.Replace("/version=", "");

          if (prm == "/update")
            downloadAndUpdateProgram = true;

          if (prm == "/updateelevate")
            updateElevate = true;
        }
        
      }

      if (downloadAndUpdateProgram)
        return DownloadAndUpdateProgram( OFF_Id, BDP_Id,destinationFolder,version);
      
      return VerifyClientVersion( OFF_Id,BDP_Id,false,updateElevate);
  
    }

    private string GetExecutableName( BDP_BinaryDataProgram BDP_Id, bool includeExe)
    {
      switch (BDP_Id)
      {
        case BDP_BinaryDataProgram.Client_Server:
          return includeExe ? "K2.Client.exe" : "K2.Client";
        case BDP_BinaryDataProgram.Map_Client_Server:
          return includeExe ? "K2.Map.Client.exe" : "K2.Map.Client";
        default:
          return "";
      }
    }

    /// <summary>
    /// Names are matched against Process.ProcessName, which has no .exe, so the callers here pass
    /// includeExe false; an unknown program gives an empty list that matches nothing.
    /// </summary>
    private List <string> GetExecutableNamesToKill (BDP_BinaryDataProgram BDP_Id, bool includeExe)
    {
      switch (BDP_Id)
      {
        case BDP_BinaryDataProgram.Client_Server:
          return includeExe ? new List<string>() {"K2.Client.exe", "Cyritia.Main.Client.exe"} : new List<string>() {"K2.Client", "Cyritia.Main.Client"};
        case BDP_BinaryDataProgram.Map_Client_Server:
          return includeExe ? new List<string>() {"K2.Map.Client.exe", "Cyritia.Main.Map.Client.exe"} : new List<string>() {"K2.Map.Client", "Cyritia.Main.Map.Client"};
        default:
          return new List<string>();
      }
    }

    /// <summary>
    /// Returns true without downloading when the requested version is the running one. The client
    /// program is fetched as a zip through UpdateTool, with a mock progress bar and a message box
    /// mock that answers Yes so it never stops to ask. Other programs go through Download, whose
    /// FileDone events drive the real progress bar.
    /// </summary>
    public bool DownloadVersionToSubFolder(int OFF_Id, BDP_BinaryDataProgram BDP_Id, string destination, string version, ref string errorMessage)
    {
      if (version==Util.Version)
        return true;

      destination = Path.Combine(destination, version);

      if (BDP_Id==BDP_BinaryDataProgram.Client_Server)
      {
        _progressBarDialog.MaxValue = 1;
        _progressBarDialog.Value = 0;
        Settings.SetValues(null, destination);
        var updateTool = new UpdateTool(this, new ProgressBarDialogMock(), new MessageboxDialogServiceMock(MyMessageBoxResult.Yes), true, null);
        
        return updateTool.DownloadFile(version, UpdateClient.FileTypes.ClientZip, null, null, destination);
      }


      Download downLoad = new Download();
      
      try
      {
        // The matching removal sits in finally, so the handler is detached on every exit,
        // including exceptions from GetVersion or DownloadVersion.
        downLoad.FileDone += new EventHandler<FileDoneEventArgs>(downLoad_FileDone);
        
        Cyritia.Main.Model.BinaryDataVersion binaryDataVersion = downLoad.GetVersion( BDP_Id,  version);
        
        if (!downLoad.DownloadVersion( binaryDataVersion.BDV_Id, destination))
          return false;
        
        return true;
      }
      finally
      {
        downLoad.FileDone -= new EventHandler<FileDoneEventArgs>(downLoad_FileDone);
      }
    }


    public bool CopyFiles(string sourceFolder, string destinationFolder, ref string errorMessage)
    {
      Copy copyFile = new Copy(_messageBoxDialog);
      
      copyFile.FileDone += new EventHandler<FileDoneEventArgs>(downLoad_FileDone);
      if (!copyFile.CopyFiles(sourceFolder, destinationFolder,true, ref errorMessage))
      {
        copyFile.FileDone -= new EventHandler<FileDoneEventArgs>(downLoad_FileDone);
        return false;
      }

      copyFile.FileDone -= new EventHandler<FileDoneEventArgs>(downLoad_FileDone);

      return true;
    }


    /// <summary>
    /// Shared by download and copy events: Count and Index set the bar's range and position, and
    /// the message gets a localized Download or Copy prefix; other event types keep the previous
    /// message.
    /// </summary>
    private void downLoad_FileDone(object sender, FileDoneEventArgs e)
    {
      _progressBarDialog.MaxValue = e.Count;
      _progressBarDialog.Value = e.Index;
      
      switch (e.Method)
      {
        case (FileDoneEventArgs.Types.Download):
          _progressBarDialog.Message = $"{TerminologyProvider.GetTerminology("PUD_TXT_Download")}: {e.FileName}";
          break;
        case (FileDoneEventArgs.Types.Copy):
          _progressBarDialog.Message = $"{TerminologyProvider.GetTerminology("PUD_TXT_Copy")}: {e.FileName}";
          break;
      }


    }

    /// <summary>
    /// Only the text is shown; the error flag and error message are not displayed.
    /// </summary>
    void ILog.AddLog(string text, bool error, string errorMessage)
    {
      _progressBarDialog.Message = text;
    }


    #region Elevation

    /// <summary>
    /// The runas verb makes Windows show the UAC prompt; declining it surfaces as Win32Exception,
    /// reported as false, while other exceptions propagate.
    /// </summary>
    private static bool RunElevated( string fileName, string arguments)
    {
      ProcessStartInfo processInfo = new ProcessStartInfo();
      processInfo.Verb = "runas";
      processInfo.FileName = fileName;
      processInfo.Arguments = arguments;
      try
      {
        Process.Start(processInfo);
        return true;
      }
      catch (Win32Exception) //Do nothing. Probably the user canceled the UAC window
      {
      }

      return false;
    }



    /// <summary>
    /// Tests write access by creating and then deleting writetest.txt in the folder. Any exception,
    /// including a null path or a failed delete, gives false. An existing file of that name is
    /// overwritten and removed.
    /// </summary>
    public bool CanWriteToFolder(string path)
    {
      try
      {
        if (!path.EndsWith("\\"))
          path += "\\";
        
        path += "writetest.txt";
        File.WriteAllText(path, "test");
        File.Delete(path);
        
        return true;
      }
      catch
      {
        return false;
      }
    }
    
    #endregion

    /// <summary>
    /// Returns false when no update is needed, the user declines or the copy fails. Returns true
    /// once another process has been started to carry on, either an elevated restart of this
    /// program or the copied executable.
    /// </summary>
    public bool VerifyClientVersion( int OFF_Id, BDP_BinaryDataProgram BDP_Id,bool forceUpdate, bool updateElevate)
    {
      var logon = ServerProxyFactory.CreateLogonObject();
      string destinationParams;
      string errorMessage = "";
      
      string currentDirectory = Util.GetCurrentDirectory() + "\\";
      // The copy target is a subfolder named after the running version, e.g. version 3.1 running
      // in C:\App copies to C:\App\3.1\.
      string destinationFolder = Util.GetCurrentDirectory() + "\\" + Util.Version + "\\";

      string officeVersion = logon.GetOfficeVersion(OFF_Id);

      if (officeVersion.Length == 0)
        return false;

      // Versions are compared as decimals in invariant culture, e.g. server 3.2 against running
      // 3.15 gives 3.2 > 3.15, so the user is asked; an equal or lower server version ends with no
      // update.
      if (!forceUpdate && !updateElevate)
      {

        //Inget behov av uppgradering?
        if (Convert.ToDecimal(officeVersion, NumberFormatInfo.InvariantInfo) <= Convert.ToDecimal(Util.Version, NumberFormatInfo.InvariantInfo))
          return false;


        //Opgradera sistemet?
        TerminologyProvider.SetTerminology(OFF_Id, _globalData.DTT_Id_Default, true, false);
        if (_messageBoxDialog.Show(TerminologyProvider.GetTerminology("LGN_MSG_OldVersion") + Environment.NewLine, TerminologyProvider.GetTerminology("LGN_CAP_OldVersion"), MyMessageBoxButton.YesNo, MyMessageBoxImage.Information) != MyMessageBoxResult.Yes)
          return false;

      }


      //Är vi administartör?
      WindowsPrincipal principal = new WindowsPrincipal(WindowsIdentity.GetCurrent());
      // Admin rights, write access to the install folder and other running instances decide
      // whether the work must go on in an elevated process.
      bool hasAdministrativeRight = principal.IsInRole(WindowsBuiltInRole.Administrator);

      //Kan vi ta bort filerna i adressen vi är 
      bool canWriteToFolder = CanWriteToFolder(currentDirectory);

      bool otherProcessesRunning = AreOtherProcessesRunning(BDP_Id, false);


      //Om vi inte redan kört elevation och vi inte har administratörsrättigheter eller vi inte kan skriva till mappen 
      if (!updateElevate && !hasAdministrativeRight && (!canWriteToFolder || otherProcessesRunning))
      {
        // Passes /updateelevate so the restarted process skips the version prompt, and true is
        // returned whatever RunElevated reports.
        RunElevated(Assembly.GetEntryAssembly().Location, $"/updateelevate /connectionstring=\"{CallerBase.ConnectionString}\"");
        return true;
      }

      _progressBarDialog.ResetValues();
      _progressBarDialog.Caption = TerminologyProvider.GetTerminology("PUD_Caption");
      _progressBarDialog.Message = TerminologyProvider.GetTerminology("LGN_LBL_CopyingFiles");
      _progressBarDialog.Show(false);
     
      // Copying the install folder into the version subfolder lets the next stage run from the
      // copy while the original folder's files are replaced.
      if (!CopyFiles(currentDirectory, destinationFolder, ref errorMessage))
      {
        _progressBarDialog.Close();
        _messageBoxDialog.Show(TerminologyProvider.GetTerminology("LGN_MSG_CopyFailedUpdateAborted") + Environment.NewLine + errorMessage, TerminologyProvider.GetTerminology("LGN_CAP_CopyFailedUpdateAborted"), MyMessageBoxButton.OK, MyMessageBoxImage.Stop);
        return false;
      }

      string filename = GetExecutableName(BDP_Id, true);


      // Tells the copied executable to install into the original folder, which version to fetch,
      // and to run the /update stage.
      destinationParams = "/destinationfolder=\"" + Util.GetCurrentDirectory() + "\" /version=\"" + officeVersion + "\" /update /connectionstring=\"" + CallerBase.ConnectionString + "\"";

      _progressBarDialog.Close();

      if (!destinationFolder.EndsWith("\\"))
        destinationFolder += "\\";


      // The same elevation rule as above chooses between a runas start and a plain start.
      if (!hasAdministrativeRight && (!canWriteToFolder || otherProcessesRunning))
        RunElevated(destinationFolder + filename, destinationParams);
      else
        Process.Start(destinationFolder + filename, destinationParams);
      
      return true;

    }



    /// <summary>
    /// Loops until a full scan finds no other matching process. For each match the user picks
    /// Ignore, which returns true and proceeds anyway, Abort, which returns false, or Retry, which
    /// forces another scan. error becomes true only after a scan with no Retry, which ends the loop
    /// with true. The optional 1500 ms wait gives closing processes time to end.
    /// </summary>
    private bool CheckForOtherProcesses(BDP_BinaryDataProgram BDP_Id, bool sleepBefore)
    {

      int currentProcessId = Process.GetCurrentProcess().Id;
      bool error = false;


      if (sleepBefore)
        Thread.Sleep(1500);

      List<string> processesToBeKilled = GetExecutableNamesToKill(BDP_Id, false);

      while (!error)
      {
        bool hasOtherProcess = false;
        foreach (Process p in Process.GetProcesses())
        {
          if (p.Id != currentProcessId && processesToBeKilled.Contains(p.ProcessName))
          {
            switch (_messageBoxDialog.Show(TerminologyProvider.GetTerminology("LGN_TXT_CloseOtherRunningPrograms"), TerminologyProvider.GetTerminology("LGN_CAP_CloseOtherRunningPrograms"), MyMessageBoxButton.AbortRetryIgnore, MyMessageBoxImage.Warning))
            {
              case MyMessageBoxResult.Ignore:
              {
                  return true;
              }
              case MyMessageBoxResult.Retry:
              {
                error = false;
                hasOtherProcess = true;
                break;
              }
              case MyMessageBoxResult.Abort:
              {
                return false;
              }
            }
            
          }
        }

        if (!hasOtherProcess)
          error = true;

      }

      return true;
    }

    /// <summary>
    /// The first exception is logged and stops the loop, so later matches stay alive and false is
    /// returned.
    /// </summary>
    private bool KillOtherProcesses( BDP_BinaryDataProgram BDP_Id)
    {
      try
      {
        int currentProcessId = Process.GetCurrentProcess().Id;
        List<string> processesToBeKilled = GetExecutableNamesToKill(BDP_Id, false);

        foreach (Process p in Process.GetProcesses())
        {
          if (p.Id != currentProcessId && processesToBeKilled.Contains(p.ProcessName))
          {
            p.Kill();
          }
        }

        return true;
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
        return false;
      }
    }
    /// <summary>
    /// Returns true at the first other matching process; an exception is logged and reported as
    /// false, the same as nothing running.
    /// </summary>
    private bool AreOtherProcessesRunning(BDP_BinaryDataProgram BDP_Id, bool sleepBefore)
    {
      try
      {
        if (sleepBefore)
          Thread.Sleep(1500);

        int currentProcessId = Process.GetCurrentProcess().Id;
        List<string> processesToBeKilled = GetExecutableNamesToKill(BDP_Id, false);

        foreach (Process p in Process.GetProcesses())
        {
          if (p.Id != currentProcessId && processesToBeKilled.Contains(p.ProcessName))
          {
            return true;
          }
        }

        return false;
      }
      catch (Exception ex)
      {
        Util.LogError(ex);
        return false;
      }
    }
   

    /// <summary>
    /// Runs from the copied executable. Downloads into destinationFolder\version and hands
    /// CleanFiles the download folder and the new files' target paths. Copies the download over
    /// destinationFolder, starts the updated program and calls Environment.Exit, so the final
    /// return is not reached on success.
    /// </summary>
    public bool DownloadAndUpdateProgram(int OFF_Id, BDP_BinaryDataProgram BDP_Id, string destinationFolder, string version)
    {
      TerminologyProvider.SetTerminology(OFF_Id, _globalData.DTT_Id_Default, true, false);

      string errorMessage = "";

      

      // The first check waits 1500 ms so the first-stage process can exit; if instances remain
      // they are killed, and the follow-up check waits again before asking about survivors.
      bool sleepBefore = AreOtherProcessesRunning (BDP_Id, true);
      
      if (sleepBefore)
        KillOtherProcesses(BDP_Id);


      if (!CheckForOtherProcesses(BDP_Id, sleepBefore))
      {
        _messageBoxDialog.Show(TerminologyProvider.GetTerminology("LGN_MSG_OtherProcessesUpdateAborted") + Environment.NewLine, TerminologyProvider.GetTerminology("LGN_CAP_OtherProcessesUpdateAborted"), MyMessageBoxButton.OK, MyMessageBoxImage.Stop);
        return false;
      }
      
      _progressBarDialog.ResetValues();
      _progressBarDialog.Caption = TerminologyProvider.GetTerminology("LGN_LBL_DownloadingFiles");
      _progressBarDialog.Show(false);


      string folder = Path.Combine(destinationFolder, version);

      if (!DownloadVersionToSubFolder(OFF_Id, BDP_Id, destinationFolder, version, ref errorMessage))
      {
        _progressBarDialog.Close();
        _messageBoxDialog.Show(TerminologyProvider.GetTerminology("LGN_MSG_DownloadFailedUpdateAborted") + Environment.NewLine + errorMessage, TerminologyProvider.GetTerminology("LGN_CAP_DownloadFailedUpdateAborted"), MyMessageBoxButton.OK, MyMessageBoxImage.Stop);
        return false;
      }

      _progressBarDialog.Caption = TerminologyProvider.GetTerminology("LGN_LBL_CopyingFiles");
      List<string> folders = new List<string>();
      folders.Add(folder);
      
      // Each downloaded path becomes its path after copying by dropping the version segment and
      // lowercasing, e.g. C:\App\3.2\bin\a.dll becomes c:\app\bin\a.dll.
      string[] usedFiles = Directory.GetFiles(folder, "*", SearchOption.AllDirectories);
      HashSet<string> usedFilesRelative = new HashSet<string>();
      foreach (var file in usedFiles)
      {
        usedFilesRelative.Add(file.Replace(version + "\\", "").ToLower());
      }

      CleanFiles cleanFiles = new CleanFiles();
      cleanFiles.RemoveFiles(destinationFolder, folders, usedFilesRelative);
      
      if (!CopyFiles(folder, destinationFolder, ref errorMessage))
      {
        _progressBarDialog.Close();
        _messageBoxDialog.Show(TerminologyProvider.GetTerminology("LGN_MSG_CopyFailedUpdateAborted") + Environment.NewLine + errorMessage, TerminologyProvider.GetTerminology("LGN_CAP_CopyFailedUpdateAborted"), MyMessageBoxButton.OK, MyMessageBoxImage.Stop);
        return false;
      }
      
     string filename = GetExecutableName(BDP_Id, true);

      _progressBarDialog.Close();

      Process.Start($@"{destinationFolder}\{filename}","");
      Environment.Exit(0);
     
 
      return true;
    }




  }
}
