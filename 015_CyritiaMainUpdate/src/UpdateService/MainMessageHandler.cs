/*
 * Runs an update service's background cycle: StartServer reads the /second and /afterselfupdate
 * flags and starts a worker thread. The thread waits for the database, checks SQL alter
 * permission, optionally registers this installation, and then repeatedly runs due daily tasks
 * followed by either the second update step or a check for a new version. The version check pushes
 * routing flags and Android versions, then performs update actions taken from a saved file or from
 * the server's steps. It then either hands over to a copy of itself in a subfolder for a
 * self-update or marks the update complete. The flags Stopped, SecondStep and AfterSelfUpdate are
 * shared between the public methods and the worker thread, and StopServer only sets Stopped, which
 * the loops poll. Other public methods stop the service, replace its files from downloaded
 * binaries, and start it again.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Common.ProgressBar;
using Cyritia.Main.Order.Data;
using Cyritia.Main.ServerProxy;
using Cyritia.Main.ServerProxy.Settings;
using Cyritia.Main.ServerProxy.Update;
using Cyritia.Main.Update.Tools;
using Cyritia.Main.Update.UpdateService.UpdateServerApi.Data;
using Cyritia.Main.Utility;
using Directory = System.IO.Directory;
using FileNotFoundException = System.IO.FileNotFoundException;
using Path = System.IO.Path;

namespace Cyritia.Main.Update.UpdateService
{
	/// <summary>
	/// Implements ILog and hands all update, logging and service work to one UpdateTool built in
	/// the constructor.
	/// </summary>
	public class MainMessageHandler : ILog
	{
		private Thread _workerThread;
		private readonly UpdateTool _updateTool;
		private string[] _args;
		/// <summary>
		/// Last routing pair sent per office Guid, so that SetMapNGuide is called only when an
		/// office's pair changes between checks.
		/// </summary>
		private Dictionary<string, Tuple<bool, bool>> _lastMapNGuideRoutingValues = new Dictionary<string, Tuple<bool, bool>>();
		/// <summary>
		/// Set by StopServer, by a failed permission check, or after a successful hand-over to the
		/// subfolder copy; the worker loops read it without locking.
		/// </summary>
		public bool Stopped { get; set; }
		/// <summary>
		/// Set from /second and cleared after the worker runs the second step once.
		/// </summary>
		public bool SecondStep { get; set; }
		/// <summary>
		/// Set from /afterselfupdate and cleared only when CheckForUpdate performs update actions.
		/// </summary>
		public bool AfterSelfUpdate { get; set; }
		public bool RegisterService { get; set; }

		private readonly IGlobalData _globalData;
		private readonly ICache _cache;

		public MainMessageHandler(ILog log, IProgressBarDialog progressBarDialog, IMessageboxDialogService messageboxDialogService, IGlobalData globalData, ICache cache, IDeliveryHelper deliveryHelper)
		{
			_globalData = globalData;
			_cache = cache;
			// The tool is created once with gui set to false and is used by every method here.
			_updateTool = new UpdateTool(log, progressBarDialog, messageboxDialogService, gui: false, deliveryHelper);
		}

		/// <summary>
		/// Default office id, used for logging and update steps; order generation instead walks
		/// every office in the global data.
		/// </summary>
		public int OFF_Id
		{
			get { return _globalData.OFF_Id_Default; }
		}

		/// <summary>
		/// Returns true as soon as the worker thread starts, not when the database is reachable,
		/// and false only if parsing or starting the thread throws.
		/// </summary>
		public bool StartServer(string[] args, bool registerService)
		{
			try
			{
				_args = args;
				ArgumentParser arg = new ArgumentParser(args);
				// These flags are only ever set here, never cleared, so a later call without them
				// keeps earlier values.
				if (arg.Contains("/second")) 
				{
					SecondStep = true;
				}

				if (arg.Contains("/afterselfupdate"))
				{
					AfterSelfUpdate = true;
				}

				RegisterService = registerService;
				StartThreadWorker();
				return true;
			}
			catch (Exception exception)
			{
				Util.LogError(exception);
				return false;
			}
		}

		public void StopServer()
		{
			Stopped = true;
		}
		
		private void StartThreadWorker()
		{
			// Threads are foreground by default, so this one keeps the process alive until
			// ThreadWorker returns.
			_workerThread = new Thread(ThreadWorker) { Name = "Update Satellite Worker Thread" };
			_workerThread.Start();
		}

		private void ThreadWorker()
		{
			try
			{
				bool dbConnected = false;
				var accessCheck = ServerProxyFactory.CreateAccessCheckObject();
				var databaseTools = ServerProxyFactory.CreateDatabaseToolsObject();
				// Retries every 3 seconds until the database answers or a stop is requested.
				while (!Stopped && !dbConnected)
				{
					DiagnosticsSocket.WriteMessage(DateTime.Now.ToLongTimeString() + " Testing database connection");
					dbConnected = databaseTools.ValidateDatabaseConnection();
					if (!dbConnected)
					{
						Thread.Sleep(3000);
					}
				}

				// A stop before any connection ends the worker without logging, permission checks
				// or update cycles.
				if (!dbConnected)
				{
					return;
				}

				// All start arguments are logged as one entry, one argument per line.
				if (_args != null)
				{
					StringBuilder parameters = new StringBuilder();
					foreach (string item in _args)
					{
						parameters.AppendLine(item);
					}

					_updateTool.LogStepStatus(OFF_Id, parameters.ToString());
				}

				DiagnosticsSocket.WriteMessage(DateTime.Now.ToLongTimeString() + " SetTimeZoneInfoForLocalClientService");
				CallerBase.SetTimeZoneInfoForLocalClientService();

				// Without alter permission, the worker sets Stopped so other callers see that it
				// ended, and then exits.
				if (!accessCheck.CheckAlterPermission(_globalData.OFF_Id_Default))
				{
					string error = "Current user has insufficient access rights in SQL-Server.";
					_updateTool.LogStepStatus(OFF_Id, error);
					Console.WriteLine(error);
					Stopped = true;
					return;
				}

				DiagnosticsSocket.WriteMessage(DateTime.Now.ToLongTimeString() + " RegisterService");
				// Registration records this machine name and the current directory for the update
				// server program.
				if (RegisterService)
				{
					var satelliteService = ServerProxyFactory.CreateUpdateSatelliteObject();
					satelliteService.SaveProgramInstallation(0, (int)Model.Tables.BDP_BinaryDataProgram.UpdateServer, Environment.MachineName, Util.GetCurrentDirectory());
				}

				// Each cycle runs daily tasks, then the one-off second step or an update check,
				// then 180 one-second sleeps, so a stop is seen within about a second and cycles
				// start about three minutes plus work time apart.
				while (!Stopped)
				{
					DiagnosticsSocket.WriteMessage(DateTime.Now.ToLongTimeString() + " Checking for new version");
					// Passing true limits this to the backup task when the tool reports it due.
					CheckForAndPerformDailyTasks(true);
					if (SecondStep)
					{
						PerformSecondUpdateStep(OFF_Id, false, true);
						SecondStep = false;
					}
					else
					{
						CheckForUpdate();
					}

					for (int i = 0; i < 3 * 60; i++)
					{
						if (Stopped)
						{
							return;
						}

						Thread.Sleep(1000);
					}
				}
			}
			catch (Exception e)
			{
				Util.LogError(e);
			}
		}
				
		/// <summary>
		/// Skipped while the server reports an update in progress; a failed keep-alive is logged
		/// and not retried here.
		/// </summary>
		private void KeepAlive()
		{
			try
			{
				var updateService = ServerProxyFactory.CreateUpdateMainServiceObject();
				if (updateService.IsUpdateInProgress())
				{
					_updateTool.LogStepStatus(OFF_Id, "No Keep alive - services disabled/update in progress");
					return;
				}

				UpdateActionViewModel.URT_UpdateStepResultType updateStepResultType = _updateTool.KeepAlive(OFF_Id);
				if (updateStepResultType == UpdateActionViewModel.URT_UpdateStepResultType.Success)
				{
					return;
				}
				else
				{
					_updateTool.LogStepStatus(OFF_Id, "Keep alive FAILED");
				}
			}
			catch (Exception e)
			{
				Util.LogError(e);
			}
		}

		/// <summary>
		/// Runs the framework update step; failure results and exceptions are logged and not
		/// rethrown.
		/// </summary>
		private void UpdateFramework()
		{
			try
			{
				UpdateActionViewModel.URT_UpdateStepResultType updateStepResultType = _updateTool.UpdateFramework(OFF_Id);
				if (updateStepResultType == UpdateActionViewModel.URT_UpdateStepResultType.Success)
				{
					return;
				}
				else
				{
					_updateTool.LogStepStatus(OFF_Id, "Update Framework FAILED");
				}
			}
			catch (Exception e)
			{
				Util.LogError(e);
			}
		}
		
		/// <summary>
		/// A null result from the version query ends this check with no further action.
		/// </summary>
		private void CheckForUpdate()
		{
			try
			{
				UpdateIsNewVersionAvailableResult cuv = _updateTool.NewVersionAvailable(true);
				if (cuv == null)
				{
					return;
				}

				SetMapNGuideEnabled(cuv.MapNGuideEnabled, cuv.MapNGuideMultiRoutingEnabled);

				// Android versions are sent only when a major or optional major version is
				// present.
				if (cuv.AndroidVersion?.Major != null || cuv.AndroidVersion?.OptionalMajor != null)
				{
					_updateTool.SetPDAVersionsK2(OFF_Id, null, null, null, null, null, null, cuv.AndroidVersion.Major, cuv.AndroidVersion.Minor, cuv.AndroidVersion.Build, cuv.AndroidVersion.OptionalMajor, cuv.AndroidVersion.OptionalMinor, cuv.AndroidVersion.OptionalBuild);
				}

				// A list loaded from the file for this update id makes the update run even when
				// UpdateNow is false.
				List<UpdateActionViewModel> actions = _updateTool.LoadUpdateActionsAndResultsFromFile(cuv.CUU_Id);
				if (cuv.UpdateNow ||actions != null)
				{
					_updateTool.LogStepStatus(OFF_Id, "START UPDATE");
					// After a self-update that saved actions, the keep-alive and self-update steps
					// are marked handled before the remaining actions run.
					if (AfterSelfUpdate && actions != null)
					{
						_updateTool.SetKeepUpdateServerAliveHandled(OFF_Id);
						_updateTool.SetSelfUpdateComplete(OFF_Id, cuv.CUU_Id, actions);
						_updateTool.LogStepStatus(OFF_Id, "Set step self update complete (" + Util.Version + ")");
					}
					if (actions == null)
					{
            // With no saved file, actions are built from the steps sent by the server.
            actions = _updateTool.GetActions(cuv.UpdateSteps);
					}
          _updateTool.LogStepStatus(OFF_Id, "_updateTool.GetAction " + (actions != null ? actions.Count : -1));
					// get version
					string targetVersion = _updateTool.GetTargetVersion(OFF_Id);
          _updateTool.LogStepStatus(OFF_Id, "targetVersion " + targetVersion);
					UpdateTool.UpdateResult updateResult;
					// This process was started by a self-update, so the SelfUpdate action is
					// unchecked to keep it from being run again; clearing the flag limits this to
					// one update.
					if (AfterSelfUpdate)
					{
						foreach (UpdateActionViewModel item in actions)
						{
							if (item.Action == UpdateTool.UpdateActions.SelfUpdate)
							{
								item.IsChecked = false;
							}
						}
						AfterSelfUpdate = false;
					}
					updateResult = _updateTool.PerformUpdateActions(OFF_Id, cuv.CUU_Id, targetVersion, null, actions);
					// When the copy in the subfolder starts, this process hands over to it and stops;
					// either way the update is not marked complete and the actions file stays for the
					// copy, or else this process's next check, to pick up.
					if (updateResult == UpdateTool.UpdateResult.SelfUpdate)
					{
						if (CreateCopyInSubFolderAndStartV2(OFF_Id))
						{
							Stopped = true;
						}
						return;
					}
					// Reached only for results other than SelfUpdate, so only then is the update
					// marked complete and the saved actions file removed.
					_updateTool.SetUpdateComplete(OFF_Id, updateResult);
					_updateTool.DeleteUpdateActionsAndResultsFile();
				}
				else if (cuv.KeepAlive)
				{
					KeepAlive();
				}
			}
			catch (Exception e)
			{
				Util.LogError(e);
			}
		}

		/// <summary>
		/// Every cached office gets the same pair, and only offices whose recorded pair differs are
		/// sent the update.
		/// </summary>
		private void SetMapNGuideEnabled(bool routing, bool multiRouting)
		{
			foreach (Office office in _cache.Offices.GetAll())
			{
				var officeGuid = office.OFF_Guid.ToString();

				if (IsRoutingParamatersDifferent(officeGuid, routing, multiRouting))
				{
					_updateTool.SetMapNGuide(office.OFF_Id, routing, multiRouting);
				}
			}
		}

		/// <summary>
		/// Records the pair and returns true when the office is new or its pair changed, and
		/// returns false when the pair is unchanged. For example, (true, false) for a new office is
		/// added and gives true, the same pair again gives false, and (false, false) then replaces
		/// it and gives true. On an exception it returns true, so the setting is sent.
		/// </summary>
		private bool IsRoutingParamatersDifferent(string officeGuid, bool routing, bool multiRouting)
		{
			try
			{
				bool result = true;
				if (_lastMapNGuideRoutingValues == null)
				{
					_lastMapNGuideRoutingValues = new Dictionary<string, Tuple<bool, bool>>();
				}

				if (_lastMapNGuideRoutingValues.ContainsKey(officeGuid))
				{
					var settings = _lastMapNGuideRoutingValues[officeGuid];
					if (settings.Item1 == routing && settings.Item2 == multiRouting)
					{
						result = false;
					}
					else
					{
						_lastMapNGuideRoutingValues[officeGuid] = new Tuple<bool, bool>(routing, multiRouting);
					}
				}
				else
				{
					_lastMapNGuideRoutingValues.Add(officeGuid, new Tuple<bool, bool>(routing, multiRouting));
				}

				return result;
			}
			catch (Exception e)
			{
				Util.LogError(e);
				return true;
			}
		}

		/// <summary>
		/// Runs the tool's post-self-update step with the given options; exceptions are logged and
		/// the worker loop continues.
		/// </summary>
		private void PerformSecondUpdateStep(int OFF_Id, bool miniUpdate, bool backup)
		{
			try
			{
				_updateTool.LogStepStatus(OFF_Id, "Performing update step 2/2");
				_updateTool.OldUpdateAfterSelfUpdate(OFF_Id, miniUpdate, backup);
			}
			catch (Exception e)
			{
				Util.LogError(e);
			}
		}

		/// <summary>
		/// Returns false, without starting anything, when copying the downloaded service files to
		/// the latest-version folder fails. Returns true once the copy has been started, which
		/// makes CheckForUpdate stop this process. Exceptions from Process.Start reach
		/// CheckForUpdate's handler.
		/// </summary>
		private bool CreateCopyInSubFolderAndStartV2(int OFF_Id)
		{
			string errorText = "";
			_updateTool.LogStepStatus(OFF_Id, "Self update");
			var destinationPath = _updateTool.GetDestinationPathForLatestVersion(OFF_Id);
			if (_updateTool.CopyUpdateServiceFilesFromDownloadedFiles(OFF_Id, destinationPath, ref errorText))
			{
				_updateTool.LogStepStatus(OFF_Id, "Files copied to subfolder " + destinationPath + " successfully");
			}
			else
			{
				_updateTool.LogStepStatus(OFF_Id, "Failed copying files to subfolder:" + destinationPath, true, errorText);
				return false;
			}
			
			StartApplicationInSubfolderV2(OFF_Id, destinationPath);

			return true;
		}

		private void StartApplicationInSubfolderV2(int OFF_Id, string destinationPath)
		{
			_updateTool.LogStepStatus(OFF_Id, "Start application in sub folder", false, "");
			var exeLocation = Util.GetCurrentDirectory();
			// A trailing backslash is dropped from the current directory and added to the
			// destination, so "D:\svc\" becomes "D:\svc" and the executable name can be appended
			// directly.
			if (exeLocation.EndsWith(@"\"))
			{
				exeLocation = exeLocation.Substring(0, exeLocation.Length - 1);
			}

			string path = exeLocation;
			if (!destinationPath.EndsWith(@"\"))
				destinationPath += @"\";
			
			string argument = "";
			// The settings and path values both carry this process's directory, so the copy can
			// find its way back to the main folder.
			argument += " /selfupdate" + _updateTool.GetValue("OFF_Id", OFF_Id) + 
				_updateTool.GetValue("settings", exeLocation) + 
				_updateTool.GetValue("path", path) +
				_updateTool.GetValue("connectionString", CallerBase.ConnectionString);

			// The connection string is replaced by *** only in the logged text; the started
			// process gets the real value.
			string loggedArgument = string.IsNullOrEmpty(CallerBase.ConnectionString) ? argument : argument.Replace(CallerBase.ConnectionString, "***");
			_updateTool.LogStepStatus(OFF_Id, "Starting application: " + destinationPath + "Quavozo.Update.Service.exe", false, "");
			_updateTool.LogStepStatus(OFF_Id, "Using arguments: " + loggedArgument, false, "");
			Process.Start(destinationPath + "Quavozo.Update.Service.exe", argument);
			_updateTool.LogStepStatus(OFF_Id, "Application started", false, "");
		}

		/// <summary>
		/// Resolves the target folder, removes files for the latest Update binary version while
		/// leaving the running directory untouched, and then copies the downloaded service files.
		/// It returns true only when a target path exists and the copy succeeded.
		/// </summary>
		private bool UpdateApplicationFilesUsingDownloadedBinaries(int OFF_Id, string destinationPath)
		{
			string errorText = "";
			_updateTool.LogStepStatus(OFF_Id, "Copy files");
			destinationPath = _updateTool.GetDestinationPathForLatestVersion(OFF_Id, destinationPath);

			List<string> foldersToDisregard = new List<string>();
			CleanFiles cleanFiles = new CleanFiles();
			Download dl = new Download();
			var binaryDataVersion = dl.GetLatestVersion(Model.Tables.BDP_BinaryDataProgram.Update);
			foldersToDisregard.Add(Util.GetCurrentDirectory());
			cleanFiles.RemoveFiles(binaryDataVersion.BDV_Id, destinationPath, foldersToDisregard);
			bool copied = _updateTool.CopyUpdateServiceFilesFromDownloadedFiles(OFF_Id, destinationPath, ref errorText);
			// The result depends on whether a destination path was found and on the copy result.
			if (destinationPath != null && copied)
			{
				_updateTool.LogStepStatus(OFF_Id, "Files copied to main folder successfully");
				return true;
			}
			else
			{
				_updateTool.LogStepStatus(OFF_Id, "Failed copying files to main folder", true, errorText);
				return false;
			}
		}

		private string GetServiceName(int OFF_Id)
		{
			string serviceName = "Quavozo.Update.Service";
			// Uses the instance-specific service name derived from the database name when one
			// exists, or else the default name.
			string serviceNameForInstanceOrDefault = Util.GetServiceNameForInstanceIfExistsOrElseDefault(serviceName, CallerBase.DatabaseNameFromConnectionString);
			return serviceNameForInstanceOrDefault;
		}

		/// <summary>
		/// Stops the service, waits, replaces its files and starts it again. The first failure logs
		/// and returns false, so a failed copy or start leaves the service stopped.
		/// </summary>
		public bool UpdateMyself(int OFF_Id, string path, bool miniUpdate, bool backup)
		{
			_updateTool.LogStepStatus(OFF_Id, "Inside Update myself");
			string errorText = "";
			_updateTool.LogStepStatus(OFF_Id, "After update tool");
			var serviceName = GetServiceName(OFF_Id);
			_updateTool.LogStepStatus(OFF_Id, "1. STOPPING");
			if (!_updateTool.StopService(serviceName, ref errorText))
			{
				_updateTool.LogStepStatus(OFF_Id, "UPDATE", false, errorText);
				return false;
			}

			_updateTool.LogStepStatus(OFF_Id, "2. SLEEPING");
			// A fixed 30-second pause separates stopping the service from replacing its files.
			Thread.Sleep(30000);

			_updateTool.LogStepStatus(OFF_Id, "3. DOWNLOADING");
      if (!UpdateApplicationFilesUsingDownloadedBinaries(OFF_Id, path))
      {
        _updateTool.LogStepStatus(OFF_Id, "UPDATE", false, errorText);
        return false;
      }

			_updateTool.LogStepStatus(OFF_Id, "4. STARTING");
			if (!_updateTool.StartService(OFF_Id, serviceName, ref errorText, miniUpdate, backup))
			{
				_updateTool.LogStepStatus(OFF_Id, "UPDATE", false, errorText);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Same stop, wait, replace sequence as UpdateMyself, but for the default office, and the
		/// service restarts with the after-self-update parameter.
		/// </summary>
		public bool SelfUpdateStopServiceReplaceFilesAndStartService(string path)
		{
			_updateTool.LogStepStatus(OFF_Id, "SelfUpdateStopServiceReplaceFilesAndStartService");
			string errorText = "";
			var serviceName = GetServiceName(OFF_Id);
			_updateTool.LogStepStatus(OFF_Id, "1. STOPPING");
			if (!_updateTool.StopService(serviceName, ref errorText))
			{
				_updateTool.LogStepStatus(OFF_Id, "UPDATE", false, errorText);
				return false;
			}

			_updateTool.LogStepStatus(OFF_Id, "2. SLEEPING");
			Thread.Sleep(30000);

			_updateTool.LogStepStatus(OFF_Id, "3. DOWNLOADING");
			if (!UpdateApplicationFilesUsingDownloadedBinaries(OFF_Id, path))
			{
				_updateTool.LogStepStatus(OFF_Id, "UPDATE", false, errorText);
				return false;
			}

			_updateTool.LogStepStatus(OFF_Id, "4. STARTING");
			if (!_updateTool.StartServiceWithParameterAfterSelfUpdate(serviceName, ref errorText))
			{
				_updateTool.LogStepStatus(OFF_Id, "UPDATE", false, errorText);
				return false;
			}

			_updateTool.LogStepStatus(OFF_Id, "5. EXIT");
			return true;
		}
		
		public void CheckForAndPerformDailyTasks(bool backup)
		{
			try
			{
				// Nothing runs unless the tool reports that the backup or daily tasks are due now.
				if (!_updateTool.BackupOrDailyTasksPerformNow(backup))
					return;

				bool result = PerformDailyTasks(null, backup);
				// The saved log flag is the inverse of the task result, so it is true when the
				// tasks failed.
				_updateTool.SaveDailyTasksLog(!result, backup);
			}
			catch (Exception e)
			{
				Util.LogError(e);
			}
		}

		/// <summary>
		/// For each office, a failure is logged and uploaded as a single step result, and a success
		/// saves the order log. With no orders found, nothing is recorded. The handler sits outside
		/// the loop, so an exception skips the remaining offices.
		/// </summary>
		public void CheckForAndGenerateAutoGenerateOrders()
		{
			try
			{
				foreach (OfficeData officeData in _globalData.Offices)
				{
					var startTime = Time.Now;
					var result = _updateTool.GenerateScheduledOrders(officeData.OFF_Id);
					switch (result)
					{
						case UpdateTool.GenerateScheduledOrdersResult.Failed:
							DailyTaskStepResult dailyTaskStepResult = new DailyTaskStepResult(DailyTaskStepResult.Steps.AutoGenerateScheduledOrders)
							{
								Result = false,
								StartTime = startTime,
								EndTime = Time.Now,
								Performed = true,
								ErrorMesssage = "GenerateScheduledOrders(OFF_Id=" + officeData.OFF_Id + ") ended."
							};
							dailyTaskStepResult.LogStatus(officeData.OFF_Id, _updateTool, false);
							List<DailyTaskStepResult> dailyTasksResult = new List<DailyTaskStepResult>() { 
									dailyTaskStepResult,
								};
							_updateTool.UploadDailyTasksResults(dailyTasksResult);
							break;
						case UpdateTool.GenerateScheduledOrdersResult.SuccessfullyGeneratedOrders:
							_updateTool.SaveGenerateOrdersLog(officeData.OFF_Id);
							break;
						case UpdateTool.GenerateScheduledOrdersResult.FoundNoOrdersToGenerate:
							break;
					}
				}
			}
			catch (Exception e)
			{
				Util.LogError(e);
			}
		}

		/// <summary>
		/// Chooses between the backup step alone and every step except backup; callers here pass a
		/// null office id.
		/// </summary>
		private bool PerformDailyTasks(int? OFF_Id, bool backup)
		{
			if (backup)
			{
				return _updateTool.PerformDailyTasks(OFF_Id, DailyTaskStepResult.Steps.BackupDatabase);
			}
			else
			{
				return _updateTool.PerformDailyTasks(OFF_Id, DailyTaskStepResult.Steps.AllExceptBackup);
			}
		}

    public void AddLog(string text, bool error = false, string errorMessage = null)
    {
    }
  }
}
