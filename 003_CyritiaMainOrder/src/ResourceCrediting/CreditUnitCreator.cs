/*
 * Prices resource crediting units and writes the results back through the data sources. There are
 * two entry points. Queued pricing prepares a pricing queue per delivery, then a worker loop
 * repeatedly fetches batches under a lock and reports progress. Auto pricing fetches a single
 * batch. Both paths load the affected deliveries and call CalculatePricesForCreditingUnits. That
 * method computes prices per delivery, saves unit prices, updates shipment emission estimates and
 * saves lookup values. Events report load, step and completion. The Cancel property, shared token
 * source and counters link the entry points, the worker loop and progress reporting.
 */
using System.Collections.Concurrent;
using System.Data;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using System.Runtime.InteropServices;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Specialized;
using Cyritia.Main.Common;
using System.Diagnostics;
using System.Runtime.Versioning;
using System.Diagnostics.CodeAnalysis;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using Lock = System.Threading.Lock;

namespace Cyritia.Main.Order.ResourceCrediting
{
    public class CreditUnitCreator : IDisposable
    {
        /// <summary>
        /// Returned by AutoCalculatePricesForCreditingUnits: OkMaxQuantity for a batch of 10 or
        /// more units, Ok for fewer, Error when no units were returned, and Cancel when Cancel was
        /// set or pricing stopped early.
        /// </summary>
        public enum Result
        {
            OkMaxQuantity = 0,
            Ok = 1,
            Error = 2,
            Cancel = 3
        }
        protected readonly IResourcePriceFactory _priceResourcePriceFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IShipmentAction _shipmentAction;
        protected readonly IDeliveryHelper _deliveryHelper;
        /// <summary>
        /// Only used to check whether the office has the "TargetCostAsActualCost" attribute before
        /// saving lookup values.
        /// </summary>
        protected readonly ICache _cache;
        #region Properties

        protected readonly IOrderDataStructure _orderDataStructureDataSource;
        protected readonly IResourceCrediting _resourceCreditingDataSource;

        #endregion

        #region Events
        public delegate void LoadOrdersCompleteEventHandler(bool result);
        public event LoadOrdersCompleteEventHandler? LoadOrdersComplete;
        /// <summary>
        /// Fires when loading the orders has finished.
        /// </summary>
        /// <param name="success"></param>
        protected void OnLoadOrdersComplete(bool success)
        {
            // Exceptions thrown by subscribers are logged and swallowed, so a failing handler
            // cannot abort loading or pricing; the two other raisers below do the same.
            try
            {
                LoadOrdersComplete?.Invoke(success);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        public delegate void PriceCalculationStepEventHandler(int current, int total);
        public event PriceCalculationStepEventHandler? PriceCalculationStep;
        /// <summary>
        /// Fires on every price calculation step.
        /// </summary>
        /// <param name="current"></param>
        /// <param name="total"></param>
        protected void OnPriceCalculationStep(int current, int total)
        {
            try
            {
                PriceCalculationStep?.Invoke(current, total);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }

        public delegate void PriceCalculationCompleteEventHandler(bool result);
        public event PriceCalculationCompleteEventHandler? PriceCalculationComplete;
        /// <summary>
        /// Fires when price calculation has finished.
        /// </summary>
        /// <param name="success"></param>
        protected void OnPriceCalculationComplete(bool success)
        {
            try
            {
                PriceCalculationComplete?.Invoke(success);
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex, "");
            }
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Loads the deliveries for the given models, suspends their worker timer tasks
        /// and returns them keyed by OFF_Id and DEL_Id.
        /// </summary>
        /// <param name="models"></param>
        private Dictionary<string, Delivery> LoadDeliveries(List<Model.Order.Delivery> models)
        {
            // Each loaded delivery gets its worker timer tasks suspended before it is stored under
            // its office/delivery key; a later delivery with the same key replaces an earlier one.
            var delivery = new List<Delivery>();
            var deliveries = new Dictionary<string, Delivery>();
            delivery.AddRange(_deliveryHelper.LoadMultiple(models, false));

            foreach (var d in delivery)
            {
                d.SuspendWorkerTimerTasks(true);
                // The key must be built with Util.GetKeyFromId exactly as
                // CalculatePricesForCreditingUnits builds it for lookup, otherwise every delivery
                // would be reported as not found and skipped.
                var key = Util.GetKeyFromId(d.OFF_Id, d.DEL_Id);
                deliveries[key] = d;
            }
            return deliveries;
        }

        #endregion

        #region Methods
        /// <summary>
        /// Starts as a plain source so Cancel and Dispose work before any queued run; each queued
        /// run replaces it with a source linked to the caller's token.
        /// </summary>
        CancellationTokenSource _cancellationTokenSource = new CancellationTokenSource();

        /// <summary>
        /// Prepares the queue for each listed delivery and sums the queued counts into _total. If
        /// any delivery returns -1, the load-failed event fires and false is returned; queues
        /// already prepared for earlier deliveries stay in place. The result is true only if the
        /// run was not cancelled.
        /// </summary>
        public async Task<bool> QueueCalculatePricesForCreditingUnits(int OFF_Id, List<int> DEL_Ids, int USR_Id, int SPT_Id, bool incremental, bool resume, int sleep, CancellationToken cToken)
        {
            int total = 0;
            foreach (int DEL_Id in DEL_Ids)
            {
                var queuedCount = _resourceCreditingDataSource.PreparePricingQueue(OFF_Id, DEL_Id, SPT_Id, incremental, resume);
                if (queuedCount == -1)
                {
                    OnLoadOrdersComplete(false);
                    return false;
                }
                total += queuedCount;
            }
            _total = total;
            _current = 0;
            OnLoadOrdersComplete(true);

            // Cancel set during loading stops here after the load-complete event has already fired
            // with true.
            if (Cancel) { return false; }

            // With _current at 0, adding 0 keeps it a multiple of 10, so this raises an initial
            // step event of (0, total).
            ReportProgress(0);
            // Linking means either the caller's token or setting Cancel (which cancels this field)
            // stops the worker.
            _cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cToken);

            // Progress<int> captures the current synchronization context at construction, so
            // ReportProgress runs there, or on the thread pool when there is none.
            await Task.Run(() => DoQueuePricingWork(OFF_Id, USR_Id, new Progress<int>(ReportProgress), _cancellationTokenSource.Token), _cancellationTokenSource.Token)
                .ConfigureAwait(false);

            // Raised with true even after cancellation; only the return value tells the caller the
            // run was cancelled.
            OnPriceCalculationComplete(true);
            return !_cancellationTokenSource.IsCancellationRequested;
        }
        /// <summary>
        /// Single-delivery overload with the same flow as the list version.
        /// </summary>
        public async Task<bool> QueueCalculatePricesForCreditingUnits(int OFF_Id, int DEL_Id, int USR_Id, int SPT_Id, bool incremental, bool resume, int sleep, CancellationToken cToken)
        {
            var total = _resourceCreditingDataSource.PreparePricingQueue(OFF_Id, DEL_Id, SPT_Id, incremental, resume);
            if (total == -1)
            {
                OnLoadOrdersComplete(false);
                return false;
            }
            _total = total;
            _current = 0;
            OnLoadOrdersComplete(true);

            if (Cancel) { return false; }

            ReportProgress(0);
            _cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cToken);

            await Task.Run(() => DoQueuePricingWork(OFF_Id, USR_Id, new Progress<int>(ReportProgress), _cancellationTokenSource.Token), _cancellationTokenSource.Token)
                .ConfigureAwait(false);

            OnPriceCalculationComplete(true);
            return !_cancellationTokenSource.IsCancellationRequested;
        }

        /// <summary>
        /// Adds the reported increment and raises a step only on multiples of 10. For example,
        /// per-unit reports of 1 from 0 raise steps at 10, 20, 30. DoQueuePricingWork overwrites
        /// _current each batch from the remaining count, which resynchronises the counter.
        /// </summary>
        private void ReportProgress(int value)
        {
            _current += value;
            if (_current % 10 == 0)
            {
                OnPriceCalculationStep(_current, _total);
            }
        }

        /// <summary>
        /// Worker loop. Each pass fetches a batch under the fetch lock and derives progress from
        /// the remaining count. When units remain but none were handed out, it waits up to 5
        /// seconds; otherwise it loads the batch's deliveries and prices them. It ends on a null
        /// batch, cancellation or zero remaining units.
        /// </summary>
        public void DoQueuePricingWork(int OFF_Id, int USR_Id, IProgress<int> progress, CancellationToken ct)
        {
            if (ct.IsCancellationRequested) { return; }

            ResourceCreditingCalculatorUnitsAndDeliveries units;
            // Machine name plus process id is passed with every batch request as this worker's
            // identity.
            string agentIdentity = $"{Environment.MachineName} {Environment.ProcessId}";

            do
            {
                units = GetCreditingUnitsAndOrdersForQueuePricing(OFF_Id, agentIdentity);
                if (units == null) { return; }

                // Example: _total 120 and 45 units remaining gives _current 75.
                _current = _total - units.TotalUnitsRemaining;
                OnPriceCalculationStep(_current, _total);
                if (ct.IsCancellationRequested) { return; }

                if (units.TotalUnitsRemaining > 0 && units.ResourcePricingCreditUnitKeys.Count == 0)
                {
                    // no free units available, wait 5 seconds
                    Task.Run(() => Task.Delay(5000, ct), ct).Wait(ct);
                    // continue jumps to the while condition, which rechecks cancellation and the
                    // remaining count of the batch just fetched.
                    continue;
                }

                var deliveries = LoadDeliveries(units.Deliveries);

                // If Cancel stops this batch early, the loop still ends, because Cancel also
                // cancels ct.
                CalculatePricesForCreditingUnits(units.ResourcePricingCreditUnitKeys, deliveries, USR_Id, progress);
            }
            while (!ct.IsCancellationRequested && units.TotalUnitsRemaining > 0);
        }

        /// <summary>
        /// Serialises batch fetches made through this instance.
        /// </summary>
        private readonly Lock _getCreditingUnitsLockObject = new();

        private ResourceCreditingCalculatorUnitsAndDeliveries GetCreditingUnitsAndOrdersForQueuePricing(int OFF_Id, string agentIdentity)
        {
            using (var scope = _getCreditingUnitsLockObject.EnterScope())
            {
                // Spaces fetches at least about 100 ms apart. For example, a last fetch at tick
                // 5000 and now 5040 gives a difference of 40, so the thread sleeps 100 ms first.
                if (Math.Abs(Environment.TickCount - _lastGetCreditingUnitsAndOrdersForQueuePricing) < 100)
                {
                    // sleep a bit to reduce risk of occuring deadlock between concurrent sessions
                    Thread.Sleep(100);
                }
                var dataTable = _resourceCreditingDataSource.GetCreditingUnitsAndOrdersForQueuePricing(OFF_Id, agentIdentity, null, null);
                // Stamped after the fetch returns, so the spacing is measured from the end of the
                // previous fetch.
                _lastGetCreditingUnitsAndOrdersForQueuePricing = Environment.TickCount;
                return dataTable;
            }
        }

        /// <summary>
        /// The caller must ensure that the lock is still applied using AquireLock before calling the method!
        /// </summary>
        /// <param name="OFF_Id"></param>
        /// <param name="USR_Id"></param>
        /// <returns></returns>
        public Result AutoCalculatePricesForCreditingUnits(int OFF_Id, int USR_Id, int sleep)
        {
            var units = _resourceCreditingDataSource.GetCreditingUnitsAndOrdersForAutoPricing(OFF_Id);
            if (units == null) { return Result.Error; }

            var deliveries = LoadDeliveries(units.Deliveries);
            if (deliveries == null)
            {
                OnLoadOrdersComplete(false);
                return Result.Error;
            }

            OnLoadOrdersComplete(true);

            if (Cancel) { return Result.Cancel; }

            OnPriceCalculationStep(0, units.ResourcePricingCreditUnitKeys.Count);

            if (Cancel) { return Result.Cancel; }

            if (!CalculatePricesForCreditingUnits(units.ResourcePricingCreditUnitKeys, deliveries, USR_Id, null))
            {
                return Result.Cancel;
            }

            OnPriceCalculationComplete(true);

            // Example: 12 keys gives OkMaxQuantity, 3 keys gives Ok.
            if (units.ResourcePricingCreditUnitKeys.Count >= 10)
            {
                return Result.OkMaxQuantity;
            }
            else
            {
                return Result.Ok;
            }
        }

        /// <summary>
        /// Filled by AquireLock from the first row the data source returns, and reset to empty or
        /// zero when that row cannot be read.
        /// </summary>
        public string? LockSession;
        public string? LockUser;
        public DateTime? LockTime;
        public int LockTotalUnits;
        public int LockRemainingUnits;

        /// <summary>
        /// Environment.TickCount at the end of the last queue fetch; 0 until the first fetch.
        /// </summary>
        int _lastGetCreditingUnitsAndOrdersForQueuePricing = 0;

        [MethodAccess(Model.Tables.ACL_AccessLevel.RoleEconomyAdmin)]
        internal bool CalculatePricesForCreditingUnits(List<ResourcePricingCreditUnitKey> creditingUnits, Dictionary<string, Delivery> deliveries, int USR_Id, IProgress<int> progress)
        {
            var priceResourcePrice = _priceResourcePriceFactory.Create();

            // group by order
            var delKeys = creditingUnits
                .Select(k => (k.OFF_Id, k.DEL_Id)).Distinct().ToList();

            foreach (var delKey in delKeys)
            {
                // Units of a skipped delivery report no progress, so the queued counter only
                // catches up when the worker recomputes it from the remaining count.
                if (!deliveries.ContainsKey(Util.GetKeyFromId(delKey.OFF_Id, delKey.DEL_Id)))
                {
                    var stackTrace = new StackTrace();
                    _cyritiaLogger.LogError(new Exception(stackTrace.ToString()), $"CalculatePricesForCreditingUnits did not find order with DEL_Id {delKey.DEL_Id}, OFF_Id {delKey.OFF_Id} in deliveries. Skipping all crediting units for this order.");
                    continue;
                }
                // The HashSet removes duplicate keys, so each unit is saved and reported once.
                var RCUIds = creditingUnits.Where(k => k.OFF_Id == delKey.OFF_Id && k.DEL_Id == delKey.DEL_Id).Select(k => k.RCU_Id).ToHashSet();

                var delivery = deliveries[Util.GetKeyFromId(delKey.OFF_Id, delKey.DEL_Id)];

                // Prices are calculated for the whole delivery once, before its listed units are
                // visited.
                delivery.CalculateResourcePrices(USR_Id, false);
                foreach (var RCU_Id in RCUIds)
                {
                    var rcu = delivery.ResourceCreditingUnits.FirstOrDefault(r => r.RCU_Id == RCU_Id);
                    if (rcu == null)
                    {
                        // rcu might be loaded yet. log an error.
                        var stackTrace = new StackTrace();
                        _cyritiaLogger.LogError(new Exception(stackTrace.ToString()), $"CalculatePricesForCreditingUnits did not find crediting unit with RCU_Id {RCU_Id} on order with DEL_Id {delKey.DEL_Id}, OFF_Id {delKey.OFF_Id}. Skipping this crediting unit.");
                        // Missing units still count as one progress step, so progress keeps pace
                        // with the listed keys.
                        progress?.Report(1);
                        continue;
                    }

                    // Only units with type id 1 have their prices saved; other types are just
                    // counted for progress.
                    if (rcu.RCU_RCT_Id == 1)
                    {
                        rcu.ResourcePrice.SavePrices(rcu.OFF_Id, rcu.RCU_DEL_Id);
                    }
                    progress?.Report(1);
                }

                // Each result entry pairs a shipment id (Item1) with its calculated emission
                // estimate (Item2).
                var result = delivery.CalculateEmissionEstimate();

                // update emission: SHI_CalculatedEmissionEstimate
                if (result.Count > 0)
                {
                    _orderDataStructureDataSource.UpdateShipmentEmissions(delivery.OFF_Id, result.Select(shi => new UpdateShipmentEmissionEstimateParameters()
                    { SHI_Id = shi.Item1, SHI_CalculatedEmissionEstimate = shi.Item2 }).ToList());
                }

                // When cancelled here, this delivery's prices and emissions are already saved but
                // its lookup values are not.
                if (Cancel) { return false; }

                // Takes every crediting unit on the delivery, not only the ones listed in this
                // batch.
                var CreditingUnitLookupValues = delivery.ResourceCreditingUnits.Select(r => new ResourceCreditingUnitLookupValues()
                {
                    RCU_Id = r.RCU_Id,
                    RCU_Income = r.RCU_Income,
                    RCU_IndirectIncome = r.RCU_IndirectIncome,
                    RCU_Cost = r.RCU_Cost,
                    RCU_IndirectCost = r.RCU_IndirectCost,
                    RCU_CostFuelExtra = r.RCU_CostFuelExtra,
                    RCU_CostCurrencyExtra = r.RCU_CostCurrencyExtra,
                    RCU_ResourceValue = r.RCU_ResourceValue,
                    RCU_ResourceValueFuelExtra = r.RCU_ResourceValueFuelExtra,
                    RCU_ResourceValueCurrencyExtra = r.RCU_ResourceValueCurrencyExtra,
                    RCU_HasValidPrice = r.RCU_HasValidPrice
                }).ToList();

                var ShipmentLookupValues = delivery.Shipments.Select(s => new ShipmentLookupValues()
                {
                    SHI_Id = s.SHI_Id,
                    SHI_Income = s.SHI_Income,
                    SHI_IndirectIncome = s.SHI_IndirectIncome,
                    SHI_InternalIndirectIncome = s.SHI_InternalIndirectIncome,
                    SHI_Cost = s.SHI_Cost,
                    SHI_IndirectCost = s.SHI_IndirectCost,
                    SHI_InternalIndirectCost = s.SHI_InternalIndirectCost,
                    SHI_ResourceValue = s.SHI_ResourceValue,
                    SHI_InternalIndirectResourceValue = s.SHI_InternalIndirectResourceValue
                }).ToList();

                var DEL_Id = delKey.DEL_Id;
                // When the office has this attribute, 0 is passed in place of the delivery id when
                // saving lookup values.
                if (_cache.RoutingAttributesCache.ContainsOfficeAttribute(delivery.OFF_Id, "TargetCostAsActualCost"))
                {
                    DEL_Id = 0;
                }

                _shipmentAction.SaveLookupValuesAndNotify(delKey.OFF_Id, DEL_Id, CreditingUnitLookupValues, ShipmentLookupValues);
            }

            // Disposes every loaded delivery, including ones whose units were not in this batch.
            foreach (var del in deliveries.Values)
            {
                del.Dispose();
            }
            return true;
        }
        #endregion

        /// <summary>
        /// applies a lock on the ResourceCrediting. If force is true, the lock will be aquired even if another session is active.
        ///     if the session is still active that aquired the lock before, it won't be removed.
        /// </summary>
        /// <param name="OFF_Id"></param>
        /// <param name="userName"></param>
        /// <param name="force"></param>
        public bool AquireLock(int OFF_Id, string userName, bool force)
        {
            // A fresh GUID identifies this attempt; the lock belongs to this instance only if the
            // returned locking session equals it.
            var guid = Guid.NewGuid();
            var session = guid.ToString();
            var dataSet = _resourceCreditingDataSource.ApplyLock(OFF_Id, session, userName, force);

            try
            {
                // Any failure reading the first row resets all lock fields, logs the error and
                // returns false. That covers a missing table or row, or a null count failing the
                // int cast.
                var row = dataSet.Tables[0].Rows[0];

                LockSession = Convert.ToString(row["ARS_LockingSession"]);
                LockUser = Convert.ToString(row["ARS_LockingUser"]);
                LockTime = Util.CheckForNullableDate(row["ARS_LockTime"]);
                LockTotalUnits = (int)row["ARS_UnitsToCalculate"];
                LockRemainingUnits = (int)row["RemainingUnits"];
            }
            catch (Exception ex)
            {
                LockSession = "";
                LockUser = "";
                LockTime = null;
                LockTotalUnits = 0;
                LockRemainingUnits = 0;
                _cyritiaLogger.LogError(ex, "");
                return false;
            }
            // Another session holds the lock; the fields still describe that holder.
            if (LockSession != session)
            {
                return false;
            }
            return true;
        }

        #region Constructor
        public CreditUnitCreator(
                IResourcePriceFactory priceResourcePriceFactory,
                IResourceCrediting resourceCreditingDataSource,
                IOrderDataStructure orderDataStructureDataSource,
                ICyritiaLogger cyritiaLogger,
                IShipmentAction shipmentAction,
                IDeliveryHelper deliveryHelper,
                ICache cache)
        {
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _resourceCreditingDataSource = resourceCreditingDataSource;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _shipmentAction = shipmentAction;
            _deliveryHelper = deliveryHelper;
            _cache = cache;
        }
        #endregion

        #region IDisposable Member

        public void Dispose()
        {
            // Disposes only the current token source; replaced sources from earlier queued runs
            // are not touched here.
            _cancellationTokenSource.Dispose();
        }

        #endregion

        private int _total, _current;
        private bool _cancel;
        /// <summary>
        /// Setting true cancels the current token source once. Setting false clears the flag but
        /// leaves that source cancelled; only the next queued run creates a new one.
        /// </summary>
        public bool Cancel
        {
            get
            {
                return _cancel;
            }
            set
            {
                if (_cancel != value)
                {
                    _cancel = value;
                    if (value)
                    {
                        _cancellationTokenSource.Cancel();
                    }
                }
            }
        }

    }
}
