/*
 * Keeps a delivery's route plan choice, a set of "data changed" flags, and the background worker
 * that recalculates derived order data after those flags are set; it also picks the delivery's
 * price list and checks the customers that are entered. Setting most flags to true calls
 * TriggerTimer, which restarts a 2000 ms countdown. When the timer elapses, one background thread
 * runs PerformPendingWorkerTimerTasks, which handles each flagged area in a fixed order.
 * PendingWorkerTimerTasksRunning and the event it drives let only one run proceed at a time, and
 * let SuspendWorkerTimerTasks and PerformWorkerTimerTasks wait for a run in progress. Callers that
 * need results at once use PerformWorkerTimerTasks, which holds the timer off while it runs
 * synchronously.
 */
using System.Diagnostics;
using Cyritia.Main.Common;
using Cyritia.Main.Order.AutoDispatching;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model.Order;
using static Cyritia.Main.Model.UserQuestion;

using Cyritia.Main.Model.Web;
using Cyritia.Main.Logic;
using Cyritia.Main.Order.Price.PriceContainers;
using PriceList = Cyritia.Main.Common.CacheItems.SelectableItems.PriceList;
using Cyritia.Main.GisProvider.Data;
using CustomerPriceListAccess = Cyritia.Main.Common.CacheItems.DataItems.CustomerPriceListAccess;
using OrderReceptionRule = Cyritia.Main.Common.CacheItems.DataItems.OrderReceptionRule;

namespace Cyritia.Main.Order.Data
{
    public partial class Delivery
    {
        /// <summary>
        /// A true value marks the route plan as chosen by hand, and PerformPendingWorkerTimerTasks
        /// then skips auto dispatch. ManualRoutePlan sets it to true and every change through the
        /// RoutePlan setter sets it back to false. A change notification is raised only when the
        /// value actually changes.
        /// </summary>
        public bool LockRoutePlan
        {
            set
            {
                if (_LockRoutePlan != value)
                {
                    _LockRoutePlan = value;
                    {
                        OnPropertyChanged("LockRoutePlan");
                    }
                }
            }
            get
            {
                return _LockRoutePlan;
            }
        }
        
        /// <summary>
        /// Reads and writes go through RoutePlan. A null value, or the plan already set, is
        /// ignored, so the lock is neither set nor cleared in those cases.
        /// </summary>
        public RoutePlan ManualRoutePlan
        {
            set
            {
                if (this.RoutePlan != value)
                {
                    if (value != null)
                    {
                        // The order matters here: the RoutePlan setter ends by setting
                        // LockRoutePlan to false, so the lock has to be set after it, or a manual
                        // plan would stay unlocked.
                        this.RoutePlan = value;
                        this.LockRoutePlan = true;
                    }
                    
                }
            }
            get
            {
                return this.RoutePlan;
            }
        }
        
        /// <summary>
        /// On a real change the plan is stored, auto dispatch runs for it unless
        /// _dontAutoDispatchNewRoutePlan is set, and notifications go out for both RoutePlan and
        /// ManualRoutePlan, because the latter reads this same field. Null is accepted here, unlike
        /// in ManualRoutePlan.
        /// </summary>
        public RoutePlan RoutePlan
        { 
            set
            {
                if (__routePlan != value)
                {
                    __routePlan = value;

                    if (!_dontAutoDispatchNewRoutePlan)
                    {
                        // AutoDispatch runs for the new plan before any change notification is
                        // raised.
                        AutoDispatch(value);
                    }
                    OnPropertyChanged("RoutePlan");
                    OnPropertyChanged("ManualRoutePlan");
                    // Any plain assignment unlocks the plan; only ManualRoutePlan locks it again,
                    // right after this setter returns.
                    this.LockRoutePlan = false;
                }
            }
            get
            {
                return __routePlan;
            }
        }

        /// <summary>
        /// The comparison is by reference, so changing the items of the list already assigned
        /// raises no RoutePlans notification.
        /// </summary>
        public List<RoutePlan> RoutePlans
        {
            set
            {
                if (__routePlans != value)
                {
                    __routePlans = value;
                    OnPropertyChanged("RoutePlans");
                }
            }

            get
            {
                return __routePlans;
            }
        }
     
        public bool AutoDispatchNoPickupOrDeliveryChanged
        {
            set { _autoDispatchNoPickupOrDeliveryChanged = value; }
            get { return _autoDispatchNoPickupOrDeliveryChanged;}
        }

        /// <summary>
        /// Computed on the first read and cached in the nullable field, so later reads do not call
        /// IsConsignmentInvoicedCredited again. If the field is still null, the read gives true.
        /// </summary>
        public bool ConsignmentInvoicedCredited
        {
            get
            {
                if (!_consignmentInvoicedCredited.HasValue)
                {
                    _consignmentInvoicedCredited = IsConsignmentInvoicedCredited();
                }
                return _consignmentInvoicedCredited.GetValueOrDefault(true);
            }
        }
        
        /// <summary>
        /// Searches _collectionFreights on every read and returns the first item whose DEL_Id
        /// equals DEL_DEL_Id_CollectionFreight, or null when none matches or the collection is
        /// empty.
        /// </summary>
        public CollectionFreightItem CollectionFreight
        {
            get
            {
                foreach (CollectionFreightItem cfInternal in _collectionFreights)
                {
                    if (cfInternal.DEL_Id == DEL_DEL_Id_CollectionFreight)
                    {
                        return cfInternal; 
                    }
                }
                return null;
            }
        }
        
        public bool ValidateInternetOrder
        {
            get;
            set;
        }

        public bool ValidateInternetOrderUpdate
        {
            get;
            set;
        }

        /// <summary>
        /// While this is true, both AdjustTimes steps in PerformPendingWorkerTimerTasks are
        /// skipped; DoNotUpdateTimesWeb has the same effect.
        /// </summary>
        public bool AdjustTimesInProgress { get; set; }

        public bool DoNotUpdateTimesWeb { get; set; }

        /// <summary>
        /// PropertyChanged is raised only when the value really changes, so setting the same value
        /// twice notifies once.
        /// </summary>
        public bool AutoDispatchInProgress
        {
            set
            {
                if (_autoDispatchInProgress != value)
                {
                    _autoDispatchInProgress = value;

                        OnPropertyChanged("AutoDispatchInProgress");

                }
            }
            get
            {
                return _autoDispatchInProgress;
            }
        }

        /// <summary>
        /// OnPriceBlocked fires only on a change from false to true; setting true again while
        /// already blocked, or setting false, raises nothing.
        /// </summary>
        public bool PriceBlocked
        {
            set
            {
                if (_priceBlocked != value)
                {
                    _priceBlocked = value;

                    if (_priceBlocked)
                    {
                        OnPriceBlocked();
                    }
                }
            }
            get
            {
                return _priceBlocked;
            }
        }

        /// <summary>
        /// Runs on the timer's thread. If a background run thread already exists, the call returns
        /// without doing anything, so ticks that come during a run are dropped.
        /// </summary>
        private void _timer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            PerformPendingWorkerTimerTasksAsync(_globalData.USR_Id);
        }

        /// <summary>
        /// A plain flag with no side effects. TriggerTimer reads it to decide whether to restart
        /// the countdown; stopping the timer is left to SuspendWorkerTimerTasks.
        /// </summary>
        internal bool WorkerTasksSuspended
        {
            get
            {
                return _workerTasksSuspended;
            }
            set
            {
                _workerTasksSuspended = value;
            }
        }

        /// <summary>
        /// Stops the countdown and marks the tasks suspended. With stopRunningTasks, it first waits
        /// up to 60 s for a run in progress to signal completion or for cancellation, then waits up
        /// to one more second on the background thread, and finally clears the running flag either
        /// way. Example: a run that takes 90 s lets this call go on after about 61 s, with the flag
        /// cleared.
        /// </summary>
        public void SuspendWorkerTimerTasks(bool stopRunningTasks = false)
        {
            if (_timer != null)
            {
                _timer.Stop();
            }

            WorkerTasksSuspended = true;

            if (stopRunningTasks)
            {
                if (_pendingWorkerTimerTasksRunning)
                {
                    // Returns when the run ends, when the cancellation token fires, or after 60000
                    // ms, whichever comes first.
                    WaitForPendingWorkerTimerTasksToComplete(60000);
                }

                if (_pendingWorkerTimerTasksRunning)
                {
                    // Join only waits up to one second for the background thread; it does not end
                    // it.
                    StopAsycPendingWorkerTimerTasks();
                }

                // Clears the flag even if the run has not ended, which also sets the event, so
                // anyone else waiting on it wakes.
                PendingWorkerTimerTasksRunning = false;
            }
        }

        /// <summary>
        /// Only clears the flag; the timer is not restarted here. The next TriggerTimer call, from
        /// a flag set to true or from the end of a background run, starts the countdown again.
        /// </summary>
        public void ResumeWorkerTimerTasks()
        {
            WorkerTasksSuspended = false;
        }

        /// <summary>
        /// At most one background thread is started through this path: a non-null
        /// _pendingTasksThread means a thread is still working, and the call returns. The thread is
        /// a background thread, so it does not keep the process alive, and the user id is handed to
        /// it boxed.
        /// </summary>
        public void PerformPendingWorkerTimerTasksAsync(int USR_Id)
        {
            if (_pendingTasksThread != null)
            {
                return;
            }

            ParameterizedThreadStart ts = new ParameterizedThreadStart(PerformPendingWorkerTimerTasksFromAsync);
            _pendingTasksThread = new Thread(ts);
            _pendingTasksThread.Name = "PerformPendingWorkerTimerTasks";
            _pendingTasksThread.IsBackground = true;
            _pendingTasksThread.Start(USR_Id);
        }

        /// <summary>
        /// Runs the pending work with neither auto dispatch nor time adjustment forced. The thread
        /// field is cleared before the check below so that the next tick can start a new thread. If
        /// price or time suggestion work is still flagged after the run, the countdown is started
        /// again.
        /// </summary>
        private void PerformPendingWorkerTimerTasksFromAsync(object USR_Id)
        {
            PerformPendingWorkerTimerTasks((int)USR_Id, false, false);
            _pendingTasksThread = null;
            if (PriceDataChanged || TimeSuggestionDataChanged)
            {
                TriggerTimer();
            }
        }

        /// <summary>
        /// Waits at most one second for the background thread to finish; any exception from Join is
        /// swallowed, so suspending never fails because of it.
        /// </summary>
        private void StopAsycPendingWorkerTimerTasks()
        {
            try
            {
                if (_pendingTasksThread != null)
                {
                    _pendingTasksThread.Join(TimeSpan.FromSeconds(1.0));
                }
            }
            catch
            {
                
            }
        }

        /// <summary>
        /// Looks up the system user for this office and the given user type through _systemUser,
        /// then hands all arguments to the user id overload. The autoTrail, notification, sharing,
        /// consignmentData, serviceTime and emission arguments are not passed on, so those flags
        /// keep their current values.
        /// </summary>
        public bool PerformWorkerTimerTasks(SystemUser.SystemUserType systemUserType, bool forceAutoDispatch = false, bool forceAdjustTimes = false, bool? prices = null, bool? autoDispatch = null, bool? weights = null, bool? positionAccuracies = null, bool? distances = null, bool? timeSuggestions = null, bool? times = null, bool? zones = null)
        {
            return PerformWorkerTimerTasks(_systemUser.GetSystemUser(OFF_Id,systemUserType), forceAutoDispatch, forceAdjustTimes, prices, autoDispatch, weights, positionAccuracies, distances, timeSuggestions, times, zones);
        }

        /// <summary>
        /// Runs the worker steps synchronously on the caller's thread. Each non-null argument
        /// overwrites its flag, so false drops pending work as well as true forcing it; null leaves
        /// the flag as it was. Example: prices: true, weights: false recalculates the price and
        /// skips weights even if weight work was pending. Flags set to true here do not restart the
        /// timer, because the tasks are suspended at that point.
        /// </summary>
        public bool PerformWorkerTimerTasks(int USR_Id, bool forceAutoDispatch = false, bool forceAdjustTimes = false, bool? prices = null, bool? autoDispatch = null, bool? weights = null, bool? positionAccuracies = null, bool? distances = null, bool? timeSuggestions = null, bool? times = null, bool? zones = null, bool? autoTrail = null, bool? notification = null, bool? sharing = null, bool? consignmentData = null, bool? serviceTime = null, bool? emission = null)
        {
            // Remembers whether the caller had already suspended the tasks, so that only a
            // suspension made here is undone at the end.
            bool tasksWasSuspended = this.WorkerTasksSuspended;
            if (!tasksWasSuspended)
            {
                // Stops the timer and waits for any background run, then clears its running flag,
                // so the run below is not turned away by the 5 s wait in
                // PerformPendingWorkerTimerTasks.
                SuspendWorkerTimerTasks(true);
            }
            if (autoDispatch.HasValue)
            {
                AutoDispatchDataChanged = autoDispatch.Value;
            }
            if (weights.HasValue)
            {
                WeightDataChanged = weights.Value;
            }
            if (positionAccuracies.HasValue)
            {
                PositionAccuracyDataChanged = positionAccuracies.Value;
            }
            if (distances.HasValue)
            {
                DistanceDataChanged = distances.Value;
            }
            if (sharing.HasValue)
            {
                SharingDataChanged = sharing.Value;
            }
            if (timeSuggestions.HasValue)
            {
                TimeSuggestionDataChanged = timeSuggestions.Value;
            }
            if (times.HasValue)
            {
                DurationTimeDataChanged = times.Value;
            }
            if (zones.HasValue)
            {
                ZoneDataChanged = zones.Value;
            }
            if (prices.HasValue)
            {
                PriceDataChanged = prices.Value;
            }

            if (autoTrail.HasValue)
            {
                AutoTrailDataChanged = autoTrail.Value;
            }

            if (notification.HasValue)
            {
                NotificationDataChanged = notification.Value;
            }

            if (consignmentData.HasValue)
            {
                ConsignmentDataChanged = consignmentData.Value;
            }

            if (serviceTime.HasValue)
            {
                ServiceTimeDataChanged = serviceTime.Value;
            }

            // One emission argument drives both the estimate flag and the forecast flag.
            if (emission.HasValue)
            {
                EmissionEstimateDataChanged = emission.Value;
                EmissionForecastDataChanged = emission.Value;
            }

            bool success = PerformPendingWorkerTimerTasks(USR_Id, forceAutoDispatch, forceAdjustTimes);

            if (!tasksWasSuspended)
            {
                ResumeWorkerTimerTasks();
            }

            return success;
        }

        /// <summary>
        /// Mirrors the flag into _pendingWorkerTaskEvent: the event is reset while a run is marked
        /// as running and set when it is not, which is what
        /// WaitForPendingWorkerTimerTasksToComplete waits on. Nothing happens when the value does
        /// not change.
        /// </summary>
        public bool PendingWorkerTimerTasksRunning
        {
            set
            {
                if (_pendingWorkerTimerTasksRunning != value)
                {
                    if (value)
                    {
                        _pendingWorkerTaskEvent.Reset();
                    }
                    else
                    {
                        _pendingWorkerTaskEvent.Set();
                    }
                    _pendingWorkerTimerTasksRunning = value;
                    OnPropertyChanged("PendingWorkerTimerTasksRunning");
                }
            }
            get
            {
                return _pendingWorkerTimerTasksRunning;
            }
        }

        /// <summary>
        /// Blocks until the run event is set, the cancellation token is signalled, or timeoutms
        /// passes. Returns true when no run is marked as running afterwards.
        /// </summary>
        private bool WaitForPendingWorkerTimerTasksToComplete(int timeoutms)
        {
            var sw = new Stopwatch();
            sw.Start();
            try
            {
                // Exit if deleted or shutdown
#pragma warning disable CA1416 // This call site is reachable on all platforms. 'WaitHandle.WaitAny(WaitHandle[], int)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
                WaitHandle.WaitAny(new WaitHandle[] {
                    CancellationToken.WaitHandle,
                    _pendingWorkerTaskEvent
                }, timeoutms);
#pragma warning restore CA1416 // This call site is reachable on all platforms. 'WaitHandle.WaitAny(WaitHandle[], int)' is unsupported on: 'ios', 'maccatalyst', 'tvos'
            }
            finally
            {
                sw.Stop();
            }
            return !_pendingWorkerTimerTasksRunning;
        }

        /// <summary>
        /// Handles every flagged area in a fixed order, so later steps see results from earlier
        /// ones: times, auto dispatch, trail, notifications, consignment, weights, position
        /// accuracy, distance, sharing, times again, durations, zones, price, service time,
        /// emissions, payer. Each step is skipped once cancellation is requested. The result is
        /// false if a step that returns bool fails or an exception is logged; steps with no return
        /// value do not affect it.
        /// </summary>
        internal bool PerformPendingWorkerTimerTasks(int USR_Id, bool forceAutoDispatch = false, bool forceAdjustTimes = false)
        {
            long outerStartTime = System.Diagnostics.Stopwatch.GetTimestamp();
            long startTime = System.Diagnostics.Stopwatch.GetTimestamp();
            if (Util.TimeOutputDebugLevelActive((int)LogLevels.Level2))
            {
                Util.AddTimeOutputDebug((int)LogLevels.Level2,
                    $"START PerformPendingWorkerTimerTasks (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
            }

            bool ownsRun = false;
            try
            {
                // If another run is marked as running, this waits up to 5 s and then gives up,
                // returning false. Pending flags are left alone in that case, so the work is still
                // there for a later run.
                if (_pendingWorkerTimerTasksRunning)
                {
                    WaitForPendingWorkerTimerTasksToComplete(5000);
                }

                if (_pendingWorkerTimerTasksRunning)
                {
                    return false;
                }

                // Claims the run. ownsRun ensures that only this call releases it in the finally
                // block, and not a call that returned early above.
                PendingWorkerTimerTasksRunning = true;
                ownsRun = true;
                NoDataChanged = true;
                Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"Waited (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");

                bool success = true;

                // Worked out before any step runs, so it reflects the weight and distance flags as
                // they stood at the start of this run.
                bool doAutoOptimize = WeightDataChanged || DistanceDataChanged;

                // Tolls count only when the toll flag is set and the price service type enables
                // toll calculation; they are handled by forcing the distance step. doAutoOptimize
                // was already computed, so a distance run caused by tolls alone does not set the
                // emission flags below.
                bool doTolls = TollDataChanged && (PriceServiceType?.PST_TollCalculationEnabled == true);
                if (doTolls)
                {
                    DistanceDataChanged = true;
                }

                // A forced call adjusts times even with no time suggestion pending. With
                // TimeSuggestionDataChanged set, AdjustTimes can also be reached again at the
                // later time step, where force is passed as false.
                if (TimeSuggestionDataChanged || (forceAdjustTimes && !CancellationToken.IsCancellationRequested))
                {
                    if (!AdjustTimesInProgress && !DoNotUpdateTimesWeb)
                    {
                        AdjustTimes(forceAdjustTimes, false);
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"Adjust times (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }
                    
                }

                // Skipped while the route plan is locked by a manual choice. Dispatch is forced
                // when the caller asks for it, or when the delivery already exists (DEL_Id != 0),
                // its service type changed, and the office is set to re-dispatch existing orders
                // on a service change.
                if (AutoDispatchDataChanged && !LockRoutePlan)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        bool forceAdjust = forceAutoDispatch ||
                                           (DEL_Id != 0 &&
                                           ServiceTypeDataChanged &&
                                           _cache.Offices.GetSingle(OFF_Id).OFF_AutoDispatchExistingOrdersOnServiceChanged);
                        AutoDispatch(forceAdjust);
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"AutoDispatch (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }

                    
                }

                if (AutoTrailDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        AutoUpdateTrail();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"AutoUpdateTrail (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }
                }

                // The argument is the inverse of NoUserQuestions, so no user questions are allowed
                // from this step when that setting is on.
                if (NotificationDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        UpdateNotificationRequests(!this.Settings.NoUserQuestions);
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"UpdateNotificationRequests (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");

                        UpdateAutoCustomerQueryNotifications();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"UpdateAutoCustomerQueryNotifications (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }
                }

                // A consignment refresh also recalculates the emission estimate straight away,
                // besides any emission step later in this run.
                if (ConsignmentDataChanged)
				{
					if (!CancellationToken.IsCancellationRequested)
					{
						RefreshConsignmentData();
						CalculateEmissionEstimate();
						Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"RefreshConsignmentData (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
					}
				}

                // Weights, position accuracy and distance run before durations, zones and price,
                // so those later steps work on updated values.
                if (WeightDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        success &= CalculateWeights();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculateWeights (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }
                    
                }

                if (PositionAccuracyDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        success &= CalculatePositionAccuracy();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculatePositionAccuracy (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }

                }

                if (DistanceDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        success &= CalculateDistance();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculateDistance (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }

                }

                if (SharingDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        AdjustShipmentSharingFactors();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"AdjustShipmentSharingFactors (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }

                }

                if (TimeSuggestionDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        if (!AdjustTimesInProgress && !DoNotUpdateTimesWeb)
                        {
                            AdjustTimes(false, false);
                            Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"AdjustTimes (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                        }
                    }
                }

                if (DurationTimeDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        success &= CalculateDurationTimes();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculateDurationTimes (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }

                }

                if (ZoneDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        success &= CalculateZones();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculateZones (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }

                }

                // Price comes after distance, durations and zones, and is the step that uses the
                // caller's user id.
                if (PriceDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        success &= CalculatePrice(USR_Id);
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculatePrice (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }
                }

                if (ServiceTimeDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        CalculateServiceTime();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculateServiceTime (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }
                }

                // A change in weight or distance affects emissions, so both emission flags are set
                // here for the steps just below.
                if (doAutoOptimize)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        //Flag that emission have changed because distance and weight affects emission 
                        EmissionEstimateDataChanged = true;
                        EmissionForecastDataChanged = true;
                    }
                }

                if (EmissionEstimateDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        CalculateEmissionEstimate();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculateEmissionEstimate (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }
                }
                
                if (EmissionForecastDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        CalculateEmissionForecast();
                        Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculateEmissionForecast (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                    }
                }

                // The payer flag is cleared without doing any work when actions are off, there is
                // no office, or the office does not check credit for payers. Otherwise the payer
                // calculation is started as an async call, and this run does not wait for its
                // result.
                if (PayerDataChanged)
                {
                    if (!CancellationToken.IsCancellationRequested)
                    {
                        if (!Settings.ApplyActions || OFF_Id == 0 || !_cache.Offices.GetSingle(OFF_Id).OFF_CheckCreditForPayers)
                        {
                            PayerDataChanged = false;
                        }
                        else
                        {
                            CalculatePayerAsync();
                            Util.AddTimeOutputDebug(ref startTime, (int)LogLevels.Level3, $"CalculatePayerAsync (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
                        }
                    }
                    
                }

                return success;

            }
            catch (ThreadAbortException)
            {
                return true;
            }
            catch (Exception ex)
            {
                // Any other failure is logged, and the run reports false; the finally block below
                // still releases the run.
                _cyritiaLogger.LogError(ex);
                return false;
            }
            finally
            {
                // Always released by the run that set it, also on failure, so later runs and
                // SuspendWorkerTimerTasks are not left waiting out their timeouts.
                if (ownsRun)
                {
                    PendingWorkerTimerTasksRunning = false;
                    NoDataChanged = false;
                }

                // Logs the total time of the run, measured from outerStartTime, whether the run
                // ended normally or not.
                Util.AddTimeOutputDebug(ref outerStartTime, (int)LogLevels.Level2,
                    $"END PerformPendingWorkerTimerTasks (DEL_Id={DEL_Id} DEL_Guid:{DEL_Guid})");
            }
        }

        /// <summary>
        /// Debounces the work: stopping and starting again resets the countdown, so a burst of flag
        /// changes within 2000 ms causes one run, 2 s after the last change. Nothing happens while
        /// WebWait is true, while the tasks are suspended, or when there is no timer.
        /// </summary>
        private void TriggerTimer()
        {
            if (!WebWait && !WorkerTasksSuspended)
            {
                if (_timer != null)
                {
                    _timer.Stop();
                    _timer.Interval = 2000;
                    _timer.Start();
                }
            }
        }

        /// <summary>
        /// Sets the interval to 1 ms and starts the timer if it is stopped; on a running
        /// System.Timers.Timer, setting Interval restarts its countdown. Unlike TriggerTimer, this
        /// ignores WebWait and suspension. The interval stays at 1 ms until TriggerTimer sets it
        /// back to 2000.
        /// </summary>
        public void TriggerTimerNow()
        {
            if (_timer != null)
            {
                _timer.Interval = 1;
                if (!_timer.Enabled)
                {
                    _timer.Start();
                }
            }
        }

        /// <summary>
        /// Every assignment, including one with the same value, writes the old and new values and
        /// the current stack trace to the auto dispatch action log. PropertyChanged is raised only
        /// when the flag is cleared, and it is raised before the base value changes. Setting true
        /// restarts the debounce timer.
        /// </summary>
        public override bool AutoDispatchDataChanged
        {
            set
            {
                //Log the change
                if (!value)
                {
                    OnPropertyChanged("AutoDispatchDataChanged");
                }

                // The getter is read before the base value is replaced, so the entry shows the
                // previous value followed by the new one.
                ActionLog.AutoDispatch.AddLogEntry("Set AutoDispatchDataChanged " + AutoDispatchDataChanged + " -> " + value + "\n" + Environment.StackTrace);

                base.AutoDispatchDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.AutoDispatchDataChanged;
            }
        }

        /// <summary>
        /// Same pattern as the other flags: clearing raises PropertyChanged before the base value
        /// changes, and setting true restarts the debounce timer.
        /// </summary>
        public override bool AutoTrailDataChanged
        {
            set
            {
                //Need to trigger when a new row have been added in global trail
                if (!value)
                {
                    OnPropertyChanged("AutoTrailDataChanged");
                }

                base.AutoTrailDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.AutoTrailDataChanged;
            }
        }

        /// <summary>
        /// Clearing the flag raises PropertyChanged before the base value changes; setting it true
        /// restarts the debounce timer.
        /// </summary>
        public override bool NotificationDataChanged
        {
            set
            {
                //Need to trigger when a new row have been added in global changes echo notification or customer query notification
                if (!value)
                {
                    OnPropertyChanged("NotificationDataChanged");
                }

                base.NotificationDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.NotificationDataChanged;
            }
        }


        /// <summary>
        /// Setting true restarts the timer and sets PriceState to Calculating, unless both
        /// UseSavedPrice and UseSavedPricePriceItems are set. In that case the flag is stored, but
        /// no run is scheduled for it. Setting false leaves PriceState unchanged.
        /// </summary>
        public override bool PriceDataChanged
        {
            set
            {
                base.PriceDataChanged = value;

                if (value)
                {
                    // Do not trigger until SetCalculationData is called
                    if (!UseSavedPrice || !UseSavedPricePriceItems)
                    {
                        PriceState = PriceStates.Calculating;

                        TriggerTimer();
                    }
                }
            }
            get
            {
                return base.PriceDataChanged;
            }
        }

        /// <summary>
        /// From here on, each flag override stores the value and, only on true, restarts the
        /// debounce countdown through TriggerTimer. Setting false just stores it and raises no
        /// notification.
        /// </summary>
        public override bool PayerDataChanged
        {
            set
            {
                base.PayerDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.PayerDataChanged;
            }
        }

        public override bool WeightDataChanged
        {
            set
            {
                base.WeightDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.WeightDataChanged;
            }
        }

        public override bool DistanceDataChanged
        {
            set
            {
                base.DistanceDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.DistanceDataChanged;
            }
        }

        /// <summary>
        /// The toll flag is acted on only through the distance step, and only when the price
        /// service type enables tolls.
        /// </summary>
        public override bool TollDataChanged
        {
            set
            {
                base.TollDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.TollDataChanged;
            }
        }

        public override bool SharingDataChanged
        {
            set
            {
                base.SharingDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.SharingDataChanged;
            }
        }

        public override bool PositionAccuracyDataChanged
        {
            set
            {
                base.PositionAccuracyDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.PositionAccuracyDataChanged;
            }
        }

        public override bool ServiceTimeDataChanged
        {
            set
            {
                base.ServiceTimeDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.ServiceTimeDataChanged;
            }
        }

        public override bool TimeSuggestionDataChanged
        {
            set
            {
                base.TimeSuggestionDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.TimeSuggestionDataChanged;
            }
        }

        public override bool ZoneDataChanged
        {
            set
            {
                base.ZoneDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.ZoneDataChanged;
            }
        }

        /// <summary>
        /// Both emission flags are set to true together when weight or distance work ran; each one
        /// then schedules its own step.
        /// </summary>
        public override bool EmissionEstimateDataChanged
        {
            set
            {
                base.EmissionEstimateDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.EmissionEstimateDataChanged;
            }
        }

        public override bool EmissionForecastDataChanged
        {
            set
            {
                base.EmissionForecastDataChanged = value;

                if (value)
                {
                    TriggerTimer();
                }
            }
            get
            {
                return base.EmissionForecastDataChanged;
            }
        }

        /// <summary>
        /// Stops the countdown first, so a tick cannot start a run while the base class clears all
        /// flags.
        /// </summary>
        public override void SetAllChangePropertiesToFalse()
        {
            _timer.Stop();
            base.SetAllChangePropertiesToFalse();
        }

        public DeliveryPriceContainer DeliveryPrice
        {
            get
            {
                return _deliveryPrice;
            }
            set
            {
                _deliveryPrice = value;
            }
        }

        public bool NoAutomaticAutoDispatch
        {
            set { _noAutomaticAutoDispatch = value; }
            get { return _noAutomaticAutoDispatch;}
        }

        public ObservableCollectionEx<CollectionFreightItem> CollectionFreights
        {
            get
            {
                return _collectionFreights;
            }
        }

        /// <summary>
        /// A changed list is also assigned to GisProviderWayPoints, by the same reference, which
        /// raises that property's notification as well.
        /// </summary>
        public List<GisProvider.Data.SimpleCoordinate> WayPoints
        {
            set
            {
                if (_wayPoints != value)
                {
                    _wayPoints = value;
                    GisProviderWayPoints = _wayPoints;
                    OnPropertyChanged("WayPoints");
                }
            }
            get
            {
                return _wayPoints; 
            }
        }

        /// <summary>
        /// Pads with spaces to at least length characters, cuts the result to exactly length
        /// characters, and appends a tab. Example: ("abc", 5) gives "abc  \t" and ("abcdef", 3)
        /// gives "abc\t". A null value or a negative length throws.
        /// </summary>
        public static string FormatString(string value, int length)
        {
            return value.PadRight(length, ' ')[..length] + "\t";
        }

        public List<GisProvider.Data.SimpleCoordinate> GisProviderWayPoints
        {
            set
            {
                if (_gisProviderWayPoints != value)
                {
                    _gisProviderWayPoints = value;
                    OnPropertyChanged("GisProviderWayPoints");
                }
            }
            get
            {
                return _gisProviderWayPoints;
            }
        }
       

        /// <summary>
        /// Raises PropertyChanged on every assignment, even when the same list is assigned again.
        /// </summary>
        public List<Toll> Tolls
        {
            set
            {
                _tolls = value;
                OnPropertyChanged("Tolls");
            }
            get
            {
                return _tolls;
            }
        }

        /// <summary>
        /// False when there is no price service type.
        /// </summary>
        public bool TollEnabled
        {
            get
            {
                return PriceServiceType?.PST_TollCalculationEnabled ?? false;
            }
        }

        /// <summary>
        /// Builds a new one-item list on each read, so changes to the returned list do not last.
        /// </summary>
        public List<Delivery> SelfAsList
        {
            get
            {
                var retList = new List<Delivery>();
                retList.Add(this);
                return retList;
            }
        }
        
        /// <summary>
        /// Reads and writes DEL_Id directly.
        /// </summary>
        public override int XXX_Id
        {
            get
            {
                return DEL_Id;
            }
            set
            {
                DEL_Id = value;
            }
        }

        /// <summary>
        /// Picks DEL_PLI_Id by precedence: a customer project price list above zero, then the
        /// customer's own non-zero list, then, when no price list is active, the office list.
        /// Otherwise all lists are sorted with PriceListComparer and the first one wins. The method
        /// does nothing unless ApplyActions is on or force is true.
        /// </summary>
        public void SetCustomerPriceList(bool force)
        {
            if (!Settings.ApplyActions && !force)
            {
                return;
            }

            var plComparer = new PriceListComparer();
            plComparer.OFF_Id = OFF_Id;
            plComparer.REG_Id = DEL_REG_Id;
            plComparer.CUS_Id = DEL_CUS_Id;

            if (CustomerProject is { CPR_PLI_Id: > 0 })
            {
                DEL_PLI_Id = CustomerProject.CPR_PLI_Id;
                return;
            }

            if (Customer != null)
            {
                plComparer.PLI_Id_Customer = Customer.CUS_PLI_Id; //från kunden
                if (Customer.CUS_PLI_Id != 0)
                {
                    DEL_PLI_Id = Customer.CUS_PLI_Id;
                    return;
                }
            }

            var off = _cache.Offices.GetSingle(OFF_Id);
            plComparer.PLI_Id_Office = off.OFF_PLI_Id; //från kontoret

            // Sorting a new list leaves the helper's own list in its order, but the PriceList
            // objects are shared, so the Temp marks below are written onto them.
            List<PriceList> pls = new List<PriceList>(_priceListHelper.PriceLists);

            int plsActive = 0;

            // All four marks are reset on every list, then set for the office list, for lists of
            // the delivery's region (non-zero only), for the customer's own list, and, for private
            // lists, for those listed in the customer's access entries.
            foreach (PriceList pl in pls)
            {
                pl.TempOfficePriceList = false;
                pl.TempRegionPriceList = false;
                pl.TempCustomerPriceList = false;
                pl.TempCustomerAllowedPriceList = false;

                if (pl.PLI_Id == plComparer.PLI_Id_Office)
                    pl.TempOfficePriceList = true;
                if ((pl.PLI_REG_Id != 0) && (pl.PLI_REG_Id == DEL_REG_Id))
                    pl.TempRegionPriceList = true;
                if (Customer != null)
                {
                    if (pl.PLI_Id == Customer.CUS_PLI_Id)
                        pl.TempCustomerPriceList = true;
                    if (pl.PLI_Private)
                    {
                        foreach (CustomerPriceListAccess cpa in Customer.CustomerPriceListAccesses)
                        {
                            if (pl.PLI_Id == cpa.CPA_PLI_Id)
                            {
                                pl.TempCustomerAllowedPriceList = true;
                                break;
                            }
                        }
                    }
                }

                if (pl.PLI_Active)
                    plsActive++;
            }

            if (plsActive == 0)
            {
                if (plComparer.PLI_Id_Customer != 0)
                {
                    DEL_PLI_Id = plComparer.PLI_Id_Customer;
                    return;
                }
                else
                {
                    DEL_PLI_Id = plComparer.PLI_Id_Office;
                    return;
                }
            }

            //Sortera

            try
            {
                // If sorting throws, the error is logged and the first list in its current order
                // is used.
                pls.Sort(plComparer);
            }
            catch (Exception sortEx)
            {
                _cyritiaLogger.LogError(sortEx);
            }
            // pls cannot be empty here, because an empty list leaves plsActive at 0 and the method
            // returns above.
            DEL_PLI_Id = pls[0].PLI_Id;
        }

        private void LoadPayerAsSender()
        {
            LoadPayerAsSender(DEL_CUS_Id);
        }

        /// <summary>
        /// Only for a new delivery (DEL_Id == 0) while not saving, with the setting on and a start
        /// address that was not edited by hand. Loading the customer into the address is followed
        /// by clearing ADR_ManualEdit, so the address still counts as unedited and a later load can
        /// replace it.
        /// </summary>
        private void LoadPayerAsSender(int CUS_Id)
        {
            if (!_isSaving && Settings.LoadCustomerAsSender)
            {
                if ((StartAddress != null) && (!StartAddress.ADR_ManualEdit) && (DEL_Id == 0))
                {
                    StartAddress.LoadCustomerData(OFF_Id, CUS_Id, false);
                    StartAddress.ADR_ManualEdit = false;
                }
            }
        }

        /// <summary>
        /// Same conditions as LoadPayerAsSender, but the start address is filled from the customer
        /// project DEL_CPR_Id.
        /// </summary>
        private void LoadCustomerProjectAsSender()
        {
            if (!_isSaving && Settings.LoadCustomerProjectAsSender)
            {
                if ((StartAddress != null) && (!StartAddress.ADR_ManualEdit) && (DEL_Id == 0))
                {
                    StartAddress.LoadCustomerProjectData(OFF_Id, DEL_CPR_Id, false);
                    StartAddress.ADR_ManualEdit = false;
                }
            }
        }

        /// <summary>
        /// May change the caller's customer id through ref. An id of 0, or a customer not found in
        /// the cache, passes through unchanged. A customer that is not a real customer is upgraded
        /// if the user confirms, keeping the id; otherwise the id becomes 0. A customer that does
        /// not allow orders also gives 0 after a notice.
        /// </summary>
        private void ValidateCustomer(ref int value)
        {
            if (!Settings.ApplyActions)
            {
                return;
            }

            if (value == 0)
            {
                return;
            }
            var cu = _cache.Customers.GetSingle(OFF_Id, value, true);

            if (cu == null)
            {
                return;
            }

            if (!cu.CUS_RealCustomer)
            {
                if (OnUserQuestion(QuestionTypes.ConfirmUpgradeToPayingCustomer))
                {
                    _orderDataSource.SetAsPayingCustomer(cu.OFF_Id, cu.CUS_Id);
                    _cache.Customers.TriggerGlobalCacheRefresh(cu.OFF_Id, cu.CUS_Id, 0, false);
                    return;
                }
                else
                {
                    value = 0;
                    return;
                }
            }

            // The current customer of the delivery is kept even if it no longer allows orders;
            // only a switch to such a customer is refused.
            if (!cu.CUS_OrderAllowed && (DEL_CUS_Id != cu.CUS_Id))
            {
                OnUserQuestion(QuestionTypes.OrderOnCustomerNotAllowed);
                value = 0;
                return;
            }
        }

        /// <summary>
        /// Applies the reference customer's order rules, then may copy the reference customer into
        /// DEL_CUS_Id when the setting allows it and the rules did not change the customer.
        /// </summary>
        private void CheckReferenceCustomerOrderRulesAndCustomerUpdate()
        {
            if (!Settings.ApplyActions)
            {
                return;
            }

            // Snapshots DEL_CUS_Id and the start address's customer id before CheckRules, so that
            // changes made by the rules can be detected afterwards.
            var oldOFF_Id = DEL_CUS_Id;
            var oldADR_Id = StartAddress.ADR_CUS_Id;

            CheckRules(this.OFF_Id, this.DEL_CUS_Id_Reference, OrderReceptionRule.Origins.ReferenceCustomer);

            var customerChange = oldOFF_Id != DEL_CUS_Id;
            var addressChange = oldADR_Id != StartAddress.ADR_CUS_Id;

            if (!customerChange && Settings.LoadCustomerFromReferenceCustomer)
            {
                if (addressChange)
                {
                    // Marking the address as edited by hand stops LoadPayerAsSender from replacing
                    // the address the rules just set.
                    StartAddress.ADR_ManualEdit = true;
                }
                // An empty customer is filled in without asking; an existing customer is replaced
                // only if the user confirms.
                if (DEL_CUS_Id == 0)
                {
                    DEL_CUS_Id = DEL_CUS_Id_Reference;
                }
                else
                {
                    if (OnUserQuestion(QuestionTypes.ConfirmCopyReferenceCustomerToCustomer))
                    {
                        DEL_CUS_Id = DEL_CUS_Id_Reference;
                    }
                }
            }
        }

        /// <summary>
        /// For a set customer project, the project's price list wins. Without one, a new delivery
        /// outside web mode goes through the full selection in SetCustomerPriceList. If the project
        /// is not in the cache, the customer's non-zero price list is used. With no project
        /// (DEL_CPR_Id is 0), nothing changes.
        /// </summary>
        private void CustomerProjectCheckOrderRulesAndSetPriceList()
        {
            if (!Settings.ApplyActions)
            {
                return;
            }

            if (DEL_CPR_Id != 0)
            {
                var cp = _cache.CustomerProjects.GetSingle(OFF_Id, DEL_CPR_Id, true);
                if (cp != null)
                {
                    if (cp.CPR_PLI_Id != 0)
                    {
                        DEL_PLI_Id = cp.CPR_PLI_Id;
                    }
                    else if (DEL_Id == 0 && !WebMode)
                    {
                        SetCustomerPriceList(Settings.NoUserQuestions);
                    }
                }
                else if (Customer != null)
                {
                    if (Customer.CUS_PLI_Id != 0)
                    {
                        DEL_PLI_Id = Customer.CUS_PLI_Id; //Customer from customer project not found, set to main customer price list
                    }
                }
            }
        }
    }
}
