/*
 * Hosted service that runs polling on a thread of its own. The constructor picks web-API or
 * local-database access from pollersettings.txt and keeps one IPollerAccess and one
 * IFileStorageAccess for every poller. Work repeats MainLoop, waiting up to a minute between
 * attempts. MainLoop checks the database in local mode, builds one poller per file storage through
 * Init, then calls each poller's DoWork in turn every five seconds until stopped. StopWorking sets
 * the stop flag and signals the shared event so that a pending wait ends early.
 */
using Microsoft.Extensions.Hosting;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.FileStorage.PollerService.Pollers;
using Cyritia.Main.FileStorage.PollerService.Pollers.CyraroOptoPollerDatabase;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Order;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.FileStorage;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Cyritia.Main.FileStorage.PollerService
{
    public class Worker : IHostedService, IDisposable
    {
        protected readonly IFileStorageAccessFactory _fileStorageAccessFactory;
        protected readonly IPollerServiceHelperFactory _pollerServiceHelperFactory;
        protected readonly IFileStorageSettingsProviderFactory _fileStorageSettingsProviderFactory;
        protected readonly IOrderPodCreatorProviderFactory _orderPodCreatorProviderFactory;
        protected readonly IFileStorageWebApiAccessFactory _fileStorageWebApiAccessFactory;
        protected readonly ICyraroOptoPollerDatabaseProviderFactory _cyraroOptoPollerDatabaseProviderFactory;
        protected readonly IDatabaseTools _serverDatabaseTools;
        protected readonly IFileStorageFiles _fileStorageFiles;
        protected readonly IPollerService _pollerService;
        private readonly IPollerAccess _pollerAccess;
        private readonly IFileStorageAccess _fileStorageAccess;
        private readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Both waits use this event. A single Set from StopWorking releases whichever wait is
        /// pending, or else the next one.
        /// </summary>
        private readonly AutoResetEvent _sleeper = new(false);
        /// <summary>
        /// True when there is no settings file. Only then does MainLoop check the database
        /// connection first.
        /// </summary>
        private readonly bool _localDatabase;
        /// <summary>
        /// Written by StopWorking on the host's thread; read by the worker thread between steps.
        /// </summary>
        private bool _stopped;
        private Thread mThread;
        /// <summary>
        /// Init rebuilds this list on every MainLoop call.
        /// </summary>
        private readonly List<PollerBase> _pollers = new();

        public Worker(
            IFileStorageAccessFactory fileStorageAccessFactory,
            IPollerServiceHelperFactory pollerServiceHelperFactory,
            IFileStorageSettingsProviderFactory fileStorageSettingsProviderFactory,
            IOrderPodCreatorProviderFactory orderPodCreatorProviderFactory,
            IFileStorageWebApiAccessFactory fileStorageWebApiAccessFactory,
            ICyraroOptoPollerDatabaseProviderFactory cyraroOptoPollerDatabaseProviderFactory,
            IDatabaseTools serverDatabaseTools,
            ICyritiaLogger cyritiaLogger,
            IFileStorageFiles fileStorageFiles,
            IPollerService pollerService)
        {
            _fileStorageAccessFactory = fileStorageAccessFactory;
            _pollerServiceHelperFactory = pollerServiceHelperFactory;
            _fileStorageSettingsProviderFactory = fileStorageSettingsProviderFactory;
            _orderPodCreatorProviderFactory = orderPodCreatorProviderFactory;
            _fileStorageWebApiAccessFactory = fileStorageWebApiAccessFactory;
            _cyraroOptoPollerDatabaseProviderFactory = cyraroOptoPollerDatabaseProviderFactory;
            _serverDatabaseTools = serverDatabaseTools;
            _cyritiaLogger = cyritiaLogger;
            _fileStorageFiles = fileStorageFiles;
            _pollerService = pollerService;
            // Must match the mode that Program chose from the same file, because the registered
            // services differ between the two modes.
            PollerSettings pollerSettings = PollerSettings.GetSettings();

            if (pollerSettings != null)
            {
                // Web-API mode builds both access objects directly from the server and API key in
                // the settings file.
                _pollerAccess = new PollerWebApiAccess(cyritiaLogger, pollerSettings.Server, null, pollerSettings.ApiKey);
                _fileStorageAccess = _fileStorageWebApiAccessFactory.Create(pollerSettings.Server, null, pollerSettings.ApiKey);
                _localDatabase = false;
            }
            else
            {
                // Local mode reaches the database through the injected poller service and file
                // storage services.
                _pollerAccess = new PollerAccess(_pollerService, _orderPodCreatorProviderFactory.Create());
                _fileStorageAccess = _fileStorageAccessFactory.Create(_fileStorageFiles, _fileStorageSettingsProviderFactory.Create());
                _localDatabase = true;
            }

            _cyritiaLogger = cyritiaLogger;
        }

        public void Dispose()
        {
            if (mThread != null)
            {
                mThread = null;
            }
        }

        public Task StartAsync(CancellationToken cancellationToken)
        {
            // A new Thread is a foreground thread by default, so it keeps the process alive until
            // Work returns.
            mThread = new Thread(Work);
            mThread.Start();
            // Returns at once; the host does not wait for any polling.
            return Task.CompletedTask;
        }

        public Task StopAsync(CancellationToken cancellationToken)
        {
            StopWorking();
            return Task.CompletedTask;
        }

        public void StopWorking()
        {
            // The flag is set before the signal, so the woken thread sees it and leaves both
            // loops.
            _stopped = true;
            _sleeper.Set();
            // Waits at most one second, so a DoWork call still in progress may keep running after
            // StopAsync returns.
            mThread.Join(1000);
        }

        private void Work()
        {
            while (!_stopped)
            {
                // MainLoop returns on a failed database check, when no pollers load, on an
                // exception, or on stop. The 60-second wait here throttles those retries.
                MainLoop();
                _sleeper.WaitOne(60000);
            }
        }
        private void MainLoop()
        {
            try
            {
                if (_localDatabase)
                {
                    bool databaseConnectionOk = CheckDatabaseConnection();
                    if (!databaseConnectionOk)
                    {
                        return;
                    }
                }

                if (!Init())
                {
                    Console.WriteLine("No file storages for polling loaded");
                    return;
                }
                // Runs with the same poller objects until stop or an exception, so folder pollers
                // keep their memory of undeletable files between passes.
                while (!_stopped)
                {
                    foreach (PollerBase poller in _pollers)
                    {
                        Console.WriteLine("Using poller: " + poller.FST_Name);
                        // The result is ignored. An exception escaping DoWork reaches the catch
                        // below, and the loop is retried after a minute with freshly built
                        // pollers.
                        poller.DoWork();
                        if (_stopped)
                        {
                            // Leaves only the foreach. The following wait returns at once because
                            // the event was signalled, and then the while condition ends the loop.
                            break;
                        }
                    }
                    // Five seconds between passes; the Opto pollers add their own one-minute
                    // throttle on top.
                    _sleeper.WaitOne(5000, false);
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }

        }

        private bool CheckDatabaseConnection()
        {
            _cyritiaLogger.LogInformation("Testing database connection");
            // Any exception from the check reaches MainLoop's catch like a failed check would, but
            // it is logged first.
            return _serverDatabaseTools.ValidateDatabaseConnection();
        }
        /// <summary>
        /// Clears _pollers, then adds to it. Returns false when no poller could be
        /// created or loading throws.
        /// </summary>
        private bool Init()
        {
            try
            {
                // Clearing first means storages removed since the last load are dropped. If
                // loading throws, a partial list stays until the next call clears it.
                _pollers.Clear();
                // A null list leaves no pollers, so Init returns false.
                List<Model.FileStorage> fileStorages = _pollerAccess.GetFileStorages();
                if (fileStorages != null)
                {
                    foreach (Model.FileStorage model in fileStorages)
                    {
                        // A new helper for each storage; the factories inside it come from the
                        // cached Lazy values.
                        PollerServiceHelper pollerServiceHelper = _pollerServiceHelperFactory.Create();
                        // Each poller gets its own archive-database provider, so every Opto poller
                        // keeps its own connection string and index table.
                        PollerBase poller = pollerServiceHelper.GetPoller(model, _pollerAccess, _fileStorageAccess, _cyraroOptoPollerDatabaseProviderFactory.Create());
                        // Unknown poller classes give null and are skipped, so one misspelled
                        // storage does not block the others.
                        if (poller != null)
                        {
                            _pollers.Add(poller);
                        }
                    }
                }
                // False when no storage produced a poller, which sends Work into its one-minute
                // retry wait.
                return _pollers.Count > 0;
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
        }
    }
}
