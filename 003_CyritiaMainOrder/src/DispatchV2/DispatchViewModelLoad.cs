/*
 * Loads dispatch-board data and then feeds server updates into it. LoadCaches warms the shared
 * cache for every office. LoadDataNoUI, or LoadDataWithGUI, which can run on a background thread,
 * reads the database, builds the delivery and shipment view models, subscribes each relevant
 * office to the message server and starts the workers. A failure during the background load is
 * logged, passed to OnLoadFailed and latched under _requestCloseLock, so RequestClose reaches
 * subscribers whenever they attach. Incoming models are queued in _incomingMessageQueue, and a
 * single background thread, woken through _incomingMessageReset, dequeues them, routes each by its
 * type and runs VerifyData about once a minute.
 */
using AsyncAwaitBestPractices.MVVM;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.FileStorage.Retriever;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Dispatch;
using static Cyritia.Main.Model.RefreshDataMessage;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.ScheduleView;
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
using Cyritia.Main.Report;
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using Lock = System.Threading.Lock;
using Customer = Cyritia.Main.Model.Dispatch.Customer;
using FerryBooking = Cyritia.Main.Model.Dispatch.FerryBooking;
using FerryBookingResource = Cyritia.Main.Model.Dispatch.FerryBookingResource;
using FerryDeparture = Cyritia.Main.Model.Dispatch.FerryDeparture;
using WorkingSession = Cyritia.Main.Model.Dispatch.WorkingSession;
using StateWindowSettings = Cyritia.Main.Model.StateWindowSettings;
using MessageType = Cyritia.Main.Message.Server.Library.MessageType;
using Cyritia.Main.Common.ViewModel;


namespace Cyritia.Main.Order.DispatchV2
{
    public partial class DispatchViewModel : ViewModelBase
    {
        #region Methods
        #region Methones for constructor
        /// <summary>
        /// Loads data to cache before loading the data to the dispatch window. Just to improve the performance
        /// </summary>
        public void LoadCaches()
        {
            // Builds one verification entry for each data type of each office. Only REG_Users
            // carries the current user's id; the other types pass null. Forty types are listed, so
            // three offices give 120 entries.
            List<CacheVerificationData> caches = new List<CacheVerificationData>();
            HashSet<int> offices = new HashSet<int>();
            foreach (var office in _globalData.Offices)
            {
                offices.Add(office.OFF_Id);
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Users, _globalData.USR_Id));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Delteams, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_DelteamsContacts, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_DelTeamModules, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.Customers, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Contacts, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Positions, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_FixedPositions, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Contractors, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_AddressResolutions, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Extended_Routes, null));

                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_OfficeVehicleTypeConnections, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Areas, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_VehicleGroups, null));

                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.Tariffs, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_PalletsPalletTypes, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_DelTeamContractGroups, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_NoAssignReasons, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.Vehicle, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_VehicleModels, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.VehicleTypes, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_AssignReasons, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_GridSettingsDispatchArea, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.TIM_NonDriverShift, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Calendars, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_DelTeamVoiceChats, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_DelTeamVoiceChatMembers, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.CustomerCategories, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_DelteamRevocationReasons, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.PNG_Positions_Export_Settings, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.PNG_Positions_Export_Settings_Delteams, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Services, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_DelTeamSkills, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Zones, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.ShipmentTypes, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Articles, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Departments, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.Offices, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_Trailers, null));
                caches.Add(new CacheVerificationData(office.OFF_Id, DataTypes.REG_FerryRoutes, null));
            }
            // The whole list goes to the cache in a single call after the loop. With no offices,
            // an empty list is passed.
            _cache.EnsureLoaded(caches);
        }

        /// <summary>
        /// Loads the data from database to the dispatch object
        /// </summary>
        public void LoadDataNoUI(bool subscribe, bool cloneIncomingMessages = true, bool startBackgroundTaskWorker = false, List<int> AdditionalSOPs = null, int? SWG_Id = null)
        {
            // IncomingMessage(List) reads this flag later to decide whether each batch is copied
            // before it is queued.
            _cloneIncomingMessages = cloneIncomingMessages;
            // A settings id replaces _SWG_Id and is applied through ChangeStateWindowSetting
            // before the database load, so the load sees the chosen setting. Without an id, the
            // current setting is kept.
            if (SWG_Id.HasValue)
            {
                _SWG_Id = SWG_Id.Value;
                ChangeStateWindowSetting();
            }
            LoadDataFromDatabase();
            CreateDeliveryAndShipmentViewModels();
            // This settings object is built in memory, not read from the database. It is filled
            // from the offices only when subscribe is true; otherwise it reaches
            // AddOfficesToResources empty.
            StateWindowSettings swg = new StateWindowSettings();
            if (subscribe)
            {
                foreach (var office in _cache.Offices.GetAll(OFF_Id, false))
                {
                    Subscribe(office.OFF_Id);
                    // OFF_Id starts at the default 0, so the first office in the loop becomes the
                    // settings' main office.
                    if (swg.OFF_Id == 0)
                        swg.OFF_Id = office.OFF_Id;

                    // With AdditionalSOPs null, each office gets two selections, with SOS_SOP_Id 1
                    // and 7. Otherwise it gets exactly the listed ids, so an empty list gives
                    // none. For example, two offices and {3, 5} give four selections.
                    if (AdditionalSOPs == null)
                    {
                        swg.StateWindowOfficeSelections.Add(new StateWindowOfficeSelection() { OFF_Id = office.OFF_Id, SOS_SOP_Id = 1 });
                        swg.StateWindowOfficeSelections.Add(new StateWindowOfficeSelection() { OFF_Id = office.OFF_Id, SOS_SOP_Id = 7 });
                    }
                    else
                    {
                        foreach (int a in AdditionalSOPs)
                            swg.StateWindowOfficeSelections.Add(new StateWindowOfficeSelection() { OFF_Id = office.OFF_Id, SOS_SOP_Id = a });
                    }
                }
            }
            // Here the background worker starts only on request; LoadDataWithGUI always starts it.
            if (startBackgroundTaskWorker)
            {
                _backgroundTaskWorker.Start();
            }
            // Resources are created from the filled settings before shipments are connected to
            // them.
            AddOfficesToResources(swg);
            ConnectShipmentsAndResources();
        }

        /// <summary>
        /// Loads the data from database, and displays information on the GUI about the progress
        /// </summary>
        public void LoadDataWithGUI()
        {
            
            // Passes null, so the current state window setting stays as it is.
            LoadDataWithGUI(null);
        }

        /// <summary>
        /// Loads the data from database, and displays information on the GUI about the progress
        /// </summary>
        public void LoadDataWithGUI(int? lSWG_Id = null)
        {
            // As in LoadDataNoUI, a given id switches the setting before anything is loaded.
            if (lSWG_Id.HasValue)
            {
                _SWG_Id = (int)lSWG_Id;
                ChangeStateWindowSetting();
            }
            
            // start measures the whole load. innerStart is reset before each stage, so every
            // AddDataLoadInformation call reports only that stage's elapsed milliseconds.
            int start = Environment.TickCount;
            int innerStart = Environment.TickCount;
            _filterViewModel.Load(OFF_Id);
            AddDataLoadInformation("Loaded filter", innerStart);
            // The handler is attached before the first count, so orders that arrive after this
            // point also update the pending count. The count is computed again after subscribing.
            _internetOrderChecker.Orders.CollectionChanged += Orders_CollectionChanged;          
            CalculatePendingInternetOrders();            
            innerStart = Environment.TickCount;
            // Settings are read for the current office, the selected setting id and the logged-in
            // user.
            StateWindowSettings swg = _dispatchV2DataSource.GetSettingsData(OFF_Id, SWG_Id, _globalData.USR_Id);
            AddDataLoadInformation("Loaded dispatch settings", innerStart);
            HashSet<int> offices = new HashSet<int>();
            foreach (var swgPane in swg.StateWindowPanes)
            {
                foreach (var swgWindow in swgPane.StateWindowWindows)
                {
                    foreach (var statuses in swgWindow.StateWindowWindowStatuses)
                    {
                        offices.Add(statuses.OFF_Id);
                    }
                }
            }
            // The settings are applied before the database load, so the later steps work against
            // the loaded panes and windows.
            LoadStateWindowSetting(swg);

            LoadDataFromDatabase();
            // The delivery count is timed with _deliveryDataLoadTicks instead of a local start
            // value.
            AddDataLoadInformationTicks("Loaded " + _deliveryData.Deliveries.Count + " deliveries from server", _deliveryDataLoadTicks);
            CreateDeliveryAndShipmentViewModels();
            // Unlike LoadDataNoUI, shipments are placed into resources and windows according to
            // the loaded settings.
            ConnectLoadedShipmentsWithResourcesAndWindowsFromSettings();

            innerStart = Environment.TickCount;
            UpdatePositionsAndQueuePositions();
            AddDataLoadInformation("Applied positions and queue information", innerStart);

            innerStart = Environment.TickCount;
            CalculatePendingChangesCount();
            CalculatePendingFreeTextMessageCount();
            CalculatePendingInternetOrders();
            CalculateRevokedShipments();
            // Subscribes every office named in the office selections or in any window status.
            Subscribe(swg);
            StartVerifyData();
            _backgroundTaskWorker.Start();
            // IncomingMessage can also start the handler lazily under this same lock. Checking
            // again inside the lock means only one handler thread is created, whichever caller
            // comes first.
            using (_incomingMessageLock.EnterScope())
            {
                if (_incomingMessageThread == null)
                    StartIncomingMessageHandler();
            }
            AddDataLoadInformation("Started subscriptions", innerStart);
            innerStart = Environment.TickCount;
            // The lists and windows are shown only after data, positions and subscriptions are
            // ready.
            ShowShipmentWindowsControl = true;
            HideListData = false;
            AddDataLoadInformation("Show resource lists and " + WindowsViewModels.Count + " windows", innerStart);
            // The schedule planner is optional; when it exists, its data source is set again so it
            // arranges the newly loaded shipments.
            if (_schedulePlannerViewModel != null)
            {
                innerStart = Environment.TickCount;
                _schedulePlannerViewModel.SetDataSource(SchedulePlannerViewModel.SelectedDataSource);
                AddDataLoadInformation("Arranged shipments in schedule planner", innerStart);
            }
            ShowShipmentsBusyIndicator = false;
            AddDataLoadInformation("Total: ", start);

            // When load information is shown, a BackgroundWorker waits five seconds off the
            // calling thread and then hides it.
            if (ShowLoadInformation == true)
            {
                BackgroundWorker backgroundWorker = new BackgroundWorker();
                backgroundWorker.DoWork += (a, b) =>
                {
                    Thread.Sleep(TimeSpan.FromSeconds(5));
                    ShowLoadInformation = false;
                };
                backgroundWorker.RunWorkerAsync();
            }
            
        }


        /// <summary>
        /// Load the data from database, and displays information on the GUI about the progress but in a background task
        /// </summary>
        public void LoadDataWithGUIInBackground()
        {
            // Runs the full LoadDataWithGUI on its own thread. Any exception that escapes is sent
            // to HandleLoadFailure, so it does not go unhandled on that thread.
            Thread loadDataThread = new Thread(() =>
            {
                try
                {
                    LoadDataWithGUI();
                }
                catch (Exception ex)
                {
                    HandleLoadFailure(ex);
                }
            });
            // As a background thread, it does not keep the process alive at shutdown.
            loadDataThread.IsBackground = true;

            loadDataThread.Start();
        }

        /// <summary>
        /// Logs a dispatch-board data load failure, notifies derived classes and
        /// raises RequestClose so that a hosting window can close itself.
        /// </summary>
        private void HandleLoadFailure(Exception ex)
        {
            // Stage 1 — classify the failure.
            Guid correlationId = Guid.NewGuid();
            // Starts as false, so if classifying the failure throws, the load failure is still
            // logged, and at error level.
            bool transient = false;
            try
            {
                // For example, an InvalidOperationException that wraps a SocketException counts as
                // transient and is logged as a warning.
                transient = IsTransientNetworkFailure(ex);
            }
            catch (Exception classifyEx)
            {
                _cyritiaLogger.LogError(
                    classifyEx,
                    $"Failed to classify dispatch board load failure. CorrelationId: {correlationId}");
            }

            // Stage 2 — log at a severity that matches what the operator can do about it.
            if (transient)
                _cyritiaLogger.LogWarning(
                    ex,
                    $"Dispatch window failed to load. CorrelationId: {correlationId}");
            else
                _cyritiaLogger.LogError(
                    ex,
                    $"Dispatch window failed to load. CorrelationId: {correlationId}");

            // Stage 3 — notify derived classes.
            try
            {
                // An exception from an override is logged and does not stop the close request.
                OnLoadFailed(correlationId);
            }
            catch (Exception hookEx)
            {
                _cyritiaLogger.LogError(
                    hookEx,
                    $"OnLoadFailed threw while reporting a dispatch window load failure. CorrelationId: {correlationId}");
            }

            // Stage 4 — latch the failure so that subscribers attaching later are invoked at once.
            EventHandler requestClose;
            // The latch is set and the handler list copied under the same lock that the add
            // accessor uses. A subscriber therefore either is in this copy or finds _loadFailed
            // set and invokes itself; this path does not miss it or call it twice.
            lock (_requestCloseLock)
            {
                _loadFailed = true;
                requestClose = _requestClose;
            }

            try
            {
                // The handlers run outside the lock, on the loading thread. Their exceptions are
                // logged, not rethrown.
                requestClose?.Invoke(this, EventArgs.Empty);
            }
            catch (Exception subscriberEx)
            {
                _cyritiaLogger.LogError(
                    subscriberEx,
                    $"A RequestClose subscriber threw while closing the dispatch window after a load failure. CorrelationId: {correlationId}");
            }
        }

        /// <summary>
        /// True once a background load has failed.
        /// </summary>
        public bool LoadFailed
        {
            get
            {
                // Read under the same lock as the write in HandleLoadFailure.
                lock (_requestCloseLock)
                {
                    return _loadFailed;
                }
            }
        }

        /// <summary>
        /// Fires after the background load fails so an open shell window can close itself.
        /// Subscribers that attach after the failure has already latched are immediately
        /// invoked with EventArgs.Empty.
        /// </summary>
        public event EventHandler RequestClose
        {
            add
            {
                bool fireNow = false;
                lock (_requestCloseLock)
                {
                    // After a failure, new handlers are not stored. Each is called once at once,
                    // so removing it later has no effect.
                    if (_loadFailed)
                    {
                        fireNow = true;
                    }
                    else
                    {
                        _requestClose += value;
                    }
                }
                // The late call runs outside the lock, on the thread that subscribes.
                if (fireNow && value != null)
                {
                    value(this, EventArgs.Empty);
                }
            }
            remove
            {
                lock (_requestCloseLock)
                {
                    _requestClose -= value;
                }
            }
        }

        /// <summary>
        /// Walks an exception cause chain and returns true if any link is a transient
        /// network/timeout failure.
        /// </summary>
        private static bool IsTransientNetworkFailure(Exception ex)
        {
            // Walks the InnerException chain. An AggregateException ends the walk: it is
            // flattened, and the result comes from recursing into each of its inner exceptions.
            for (Exception e = ex; e != null; e = e.InnerException)
            {
                if (e is AggregateException ae)
                {
                    return ae.Flatten().InnerExceptions.Any(IsTransientNetworkFailure);
                }
                if (e is System.Net.Sockets.SocketException)
                    return true;
                // A TaskCanceledException counts only when its direct inner exception is a
                // TimeoutException. On its own, the walk reaches null and returns false.
                if (e is TaskCanceledException tce && tce.InnerException is TimeoutException)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Hook invoked on a load failure. The default is a no-op.
        /// </summary>
        protected virtual void OnLoadFailed(Guid correlationId)
        {
        }

        /// <summary>
        /// Loads the dispatch windowsview asynchrounous in background tasks
        /// </summary>
        public void LoadDispatchwindowsAsync()
        {
            // Returns at once. Inside the task, one BackgroundWorker is created for each window
            // that is not currently visible. All are built first and then started, so those
            // windows load their shipment views at the same time.
            Task.Run(() =>
            {
                List<BackgroundWorker> backgroundWorkers = new List<BackgroundWorker>();
                foreach (DispatchWindowViewModel w in this.WindowsViewModels)
                {
                    if (w.CurrentlyVisible == false)
                    {
                        BackgroundWorker backgroundWorker = new BackgroundWorker();
                        backgroundWorker.DoWork += (a, b) =>
                        {
                            w.LoadShipmentsView();
                        };
                        backgroundWorkers.Add(backgroundWorker);
                    }
                }
                foreach (BackgroundWorker b in backgroundWorkers)
                {
                    b.RunWorkerAsync();
                }
                
            });
        }
        #endregion

        #region Message server functions
        /// <summary>
        /// Subscribes from the message server
        /// </summary>
        private void Subscribe(StateWindowSettings swg)
        {
            // Merges the offices from the office selections and from every window status. The
            // HashSet means each office is subscribed only once per call.
            HashSet<int> offices = new HashSet<int>();
            foreach (StateWindowOfficeSelection a in swg.StateWindowOfficeSelections)
            {
                offices.Add(a.OFF_Id);
            }
            foreach (var swgPane in swg.StateWindowPanes)
            {
                foreach (var swgWindow in swgPane.StateWindowWindows)
                {
                    foreach (var statuses in swgWindow.StateWindowWindowStatuses)
                    {
                        offices.Add(statuses.OFF_Id);
                    }
                }
            }
            foreach (int i in offices)
                Subscribe(i);
        }

        private void Subscribe(int OFF_Id)
        {
            IList<IOffice> offices = this._cache.Offices.GetAll();
            // Looks up the office's Guid in the cached office list; the string form of that Guid
            // is the channel key passed to the message server.
            String OFF_Guid = offices.FirstOrDefault((o) => o.OFF_Id == OFF_Id).OFF_Guid.ToString();
            // DataHasUpdated messages, filtered by REG_Ids, go to IncomingMessage. Mobile messages
            // are subscribed only when mobile server functions are enabled.
            _messageServer.Subscribe(OFF_Guid, MessageType.DataHasUpdated, IncomingMessage, this, REG_Ids);
            if (MobileServerFunctionsEnabled)
            {
                _messageServer.Subscribe(OFF_Guid, MessageType.MobileMessage, IncomingDriverMessageHandler, this, null);
            }
        }

        public void Unsubscribe()
        {
            // Passes the same object that each Subscribe call registered as the subscriber.
            _messageServer.Unsubscribe(this);
        }
        #endregion

        public event EventHandler ResourcesUpdated;

        public event EventHandler<DriverMessageEventArgs> IncomingDriverMessage;
        /// <summary>
        /// Only DriverMessage models raise the event. An exception from a handler is logged, and
        /// the remaining models in the batch are skipped.
        /// </summary>
        protected void OnIncomingDriverMessage(List<ModelBase> models)
        {
            try
            {
                foreach (ModelBase model in models)
                {
                    if (model is DriverMessage dmsg)
                        IncomingDriverMessage?.Invoke(this, new DriverMessageEventArgs() { DriverMessage = dmsg });
                }
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        #region Message handling
        public void IncomingMessage(List<ModelBase> models)
        {
            // Once dispose has started, incoming batches are dropped.
            if (_disposeStarted)
                return;
            // Copy is applied only when cloneIncomingMessages was true, which is the default. Each
            // model is then queued singly with verifyData false.
            if (_cloneIncomingMessages)
                models = models.Copy();
            foreach (ModelBase model in models)
            {
                IncomingMessage(model, false);
            }
        }

        public void IncomingDriverMessageHandler(List<ModelBase> models)
        {
            OnIncomingDriverMessage(models);
        }
        #endregion
        #region Handle messages in background thread
        public void StartIncomingMessageHandler()
        {
            // Clears the stop flag and creates the wake event unsignaled. The field is assigned
            // before Start, so IncomingMessage sees a non-null thread from then on.
            _incomingMessageStopped = false;
            _incomingMessageReset = new AutoResetEvent(false);
            Thread thread = new Thread(IncomingMessageHandler);
            thread.IsBackground = true;
            thread.Name = "IncomingMessageHandler";
            _incomingMessageThread = thread;
            _incomingMessageThread.Start();
        }

        public void StopIncomingMessageHandler()
        {
            if (_incomingMessageThread == null)
                return;
            // The stop flag is set before the event is signaled, so the thread wakes and sees it.
            // Join waits at most 50 ms, and the fields are cleared either way, so the old thread
            // may still be finishing its current model.
            _incomingMessageStopped = true;
            _incomingMessageReset.Set();
            _incomingMessageThread.Join(50);
            _incomingMessageThread = null;
            _incomingMessageReset = null;
        }

        /// <summary>
        /// Returns the number of changes enqueued for processing in the incoming message log
        /// </summary>
        public int IncomingMessageQueueCount => _incomingMessageQueue.Count;

        public bool HasIncomingMessages => IncomingMessageQueueCount > 0;

        /// <summary>
        /// Told of each enqueue and of each handled model with its duration in milliseconds.
        /// </summary>
        public IncomingMessageLogger IncomingMessageLog { get; set; } = new();

        private void IncomingMessageHandler()
        {
            // Measures the time since the last data verification.
            Stopwatch a = new Stopwatch();
            a.Start();
            while (_incomingMessageStopped == false)
            {
                // Waits until signaled or for 10 seconds, so verification still runs when no
                // messages arrive.
                _incomingMessageReset.WaitOne(10 * 1000, true);
                if (_incomingMessageStopped == true)
                    return;
                while (_incomingMessageQueue.TryDequeue(out ModelBase model))
                {
                    // The stop flag is checked before each model; on stop, any models still queued
                    // stay queued.
                    if (_incomingMessageStopped == true)
                        return;
                    LocalIncomingMessage(model);
                }
                // Roughly every minute, VerifyData(10) runs. The sync margin becomes the elapsed
                // whole minutes plus one, but never below _syncMarginMinutesMinimum. For example,
                // 75 s gives 1 + 1 = 2 minutes.
                if (a.ElapsedMilliseconds > 60 * 1000)
                {
                    if (_incomingMessageStopped == true)
                        return;
                    VerifyData(10);
                    SyncMarginMinutes = Math.Max(_syncMarginMinutesMinimum, ((int)a.Elapsed.TotalMinutes) + 1);
                    a.Restart();

                }

            }
        }

        private Lock _incomingMessageLock = new Lock();
        public void IncomingMessage(ModelBase model, bool verifyData)
        {
            if (_disposeStarted)
                return;
            // Starts the handler lazily on the first message, using the same double check and lock
            // as LoadDataWithGUI.
            if (_incomingMessageThread == null)
            {
                using (_incomingMessageLock.EnterScope())
                {
                    if (_incomingMessageThread == null)
                        StartIncomingMessageHandler();
                }
            }
            // The model is queued before the event is set, so the woken thread finds it. Each
            // enqueue raises change notices for both count properties.
            _incomingMessageQueue.Enqueue(model);
            IncomingMessageLog.ItemEnqueued(model, verifyData);
            _incomingMessageReset.Set();
            OnPropertyChanged(nameof(IncomingMessageQueueCount));
            OnPropertyChanged(nameof(HasIncomingMessages));
        }

        /// <summary>
        /// Runs on the handler thread. The first type that matches decides the handler. A model of
        /// any other type is ignored but still logged as handled.
        /// </summary>
        public void LocalIncomingMessage(ModelBase model)
        {
            if (_disposeStarted)
                return;
            int start = Environment.TickCount;
            try
            {
                if (model is FreeTextMessage ftm)
                    IncomingFreeTextMessage(ftm);
                else if (model is ShipmentChange shipmentChange)
                    IncomingShipmentChange(shipmentChange);
                else if (model is PositionLog positionLog)
                    IncomingPositionLog(positionLog);
                else if (model is QueuePosition queuePosition)
                    IncomingQueuePosition(queuePosition);
                else if (model is WorkingSession workingSession)
                    IncomingWorkingSession(workingSession);
                else if (model is Delivery delivery)
                    IncomingDelivery(delivery);
                else if (model is ShipmentCost shipmentCost)
                    IncomingShipmentCost(shipmentCost);
                else if (model is ShipmentSortingAndEstimatedTimes shipmentSorting)
                    IncomingShipmentSortingAndEstimatedTimes(shipmentSorting);
                else if (model is ResourceSuggestion resourceSuggestion)
                    IncomingShipmentResourceSuggestion(resourceSuggestion);
                else if (model is Customer customer)
                    IncomingCustomer(customer);
                else if (model is DeliveryScanningStub deliveryScanningStub)
                    IncomingDeliveryScanningStub(deliveryScanningStub);
                else if (model is ShipmentUpdate shipmentUpdate)
                    IncomingShipmentUpdate(shipmentUpdate);
                else if (model is FerryBooking ferryBooking)
                    IncomingFerryBooking(ferryBooking);
                else if (model is FerryShipmentUpdate ferryShipmentUpdate)
                    IncomingFerryShipmentUpdate(ferryShipmentUpdate);
                else if (model is FerryDeparture ferryDeparture)
                    IncomingFerryDeparture(ferryDeparture);
                else if (model is FerryBookingResource ferryBookingResource)
                    IncomingFerryBookingResource(ferryBookingResource);
                else if (model is OptimizationReport optimizationReport)
                    IncomingOptimizationReport(optimizationReport);
            }
            catch (ThreadAbortException) { }
            catch (Exception ex)
            {
                // Any other exception is logged, and processing goes on with the next queued
                // model.
                _cyritiaLogger.LogError(ex, "");
            }
            // Runs whether or not the handler threw, recording the time spent in milliseconds.
            IncomingMessageLog.ItemDequeuedAndHandled(model, Environment.TickCount - start);
            OnPropertyChanged(nameof(IncomingMessageQueueCount));
        }
        #endregion
        #endregion

        /// <summary>
        /// Exposes the private free-text message collection.
        /// </summary>
        public OfficeAndIdLookupObservableCollection<FreeTextMessageViewModel> FreeTextMessagesData => _freeTextMessagesData;
    }
}
