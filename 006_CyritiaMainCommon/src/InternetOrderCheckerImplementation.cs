/*
 * Holds the open web orders of the office in OFF_Id as view models in Orders, which every method
 * reads or changes only under Orders.Lock. Start replaces any running worker with a new thread
 * whose loop calls Reload, and Stop ends it. Between loads, IncomingMessage and
 * InternetOrderCreated merge single orders through AddOrReplace, and UserSaveInternetOrder drops
 * one. Rows from the data source become InternetOrder models in ToModels, while open and close
 * calls go straight to the data source with the current user id.
 */
using System.Collections.ObjectModel;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Common
{
    /// <summary>
    /// Keeps the list of open web orders of one office current: a worker thread started by Start
    /// reloads it every minute until Stop, and pushed InternetOrder models update it in between.
    /// </summary>
    public class InternetOrderCheckerImplementation : IInternetOrderChecker
    {
        private static readonly TimeSpan _interval = TimeSpan.FromMinutes(1);
        private readonly IInternetOrders _internetOrdersDataSource;
        private readonly IInternetOrderViewModelFactory _internetOrderViewModelFactory;
        private readonly IGlobalData _globalData;
        private readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Set by Stop to end the worker's wait at once; a load already running still finishes
        /// first, since the flag is checked only between loads.
        /// </summary>
        private readonly ManualResetEventSlim _stop = new(false);
        private Thread _thread;

        public InternetOrderCheckerImplementation(IInternetOrders internetOrdersDataSource, IInternetOrderViewModelFactory internetOrderViewModelFactory,
            IObservableCollectionExFactory observableCollectionExFactory, IGlobalData globalData, ICyritiaLogger cyritiaLogger)
        {
            _internetOrdersDataSource = internetOrdersDataSource;
            _internetOrderViewModelFactory = internetOrderViewModelFactory;
            _globalData = globalData;
            _cyritiaLogger = cyritiaLogger;
            Orders = observableCollectionExFactory.Create<InternetOrderViewModel>();
        }

        public int OFF_Id { get; set; }

        public ObservableCollectionEx<InternetOrderViewModel> Orders { get; }

        public ReadOnlyCollection<InternetOrderViewModel> GetOrdersAsReadOnly()
        {
            lock (Orders.Lock)
            {
                // Copies the list under the lock, so callers can enumerate the result while the
                // worker keeps changing Orders.
                return Orders.ToList().AsReadOnly();
            }
        }

        public void Start(int OFF_Id)
        {
            // Stopping first keeps at most one worker; with none running, Join is skipped because
            // _thread is null.
            Stop();
            this.OFF_Id = OFF_Id;
            // Clears the flag Stop just set, or the new loop would end after its first load.
            _stop.Reset();
            // Background, so the thread does not keep the process alive if Stop is never called.
            _thread = new Thread(ThreadWorker) { IsBackground = true, Name = nameof(InternetOrderCheckerImplementation) };
            _thread.Start();
        }

        public void Stop()
        {
            _stop.Set();
            _thread?.Join();
            _thread = null;
        }

        /// <summary>
        /// Reloads the list, then waits one interval or until Stop; a failed load is logged and
        /// tried again after the interval.
        /// </summary>
        public void ThreadWorker()
        {
            do
            {
                try
                {
                    Reload();
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex);
                }
            }
            while (!_stop.Wait(_interval));
        }

        /// <summary>
        /// Pushed InternetOrder models of this office replace the entry of the same order or are
        /// added; other models are ignored.
        /// </summary>
        public void IncomingMessage(List<ModelBase> models)
        {
            foreach (var model in models.OfType<InternetOrder>().Where(m => m.OFF_Id == OFF_Id))
            {
                AddOrReplace(model);
            }
        }

        public void InternetOrderCreated(int OFF_Id, int DEL_Id)
        {
            // The order is read by the given ids and merged without the office filter that
            // IncomingMessage applies.
            foreach (var model in ToModels(_internetOrdersDataSource.GetSingle(OFF_Id, DEL_Id)))
            {
                AddOrReplace(model);
            }
        }

        public InternetOrderViewModel UserGetInternetOrder(int OFF_Id, int DEL_Id)
        {
            lock (Orders.Lock)
            {
                return Orders.FirstOrDefault(o => o.OFF_Id == OFF_Id && o.DEL_Id == DEL_Id);
            }
        }

        public void UserOpenInternetOrder(InternetOrderViewModel io)
        {
            _internetOrdersDataSource.OpenInternetDelivery(io.OFF_Id, io.DEL_Id, _globalData.USR_Id);
        }

        public void UserCloseInternetOrder(InternetOrderViewModel io)
        {
            _internetOrdersDataSource.CloseInternetDelivery(io.OFF_Id, io.DEL_Id, _globalData.USR_Id);
        }

        /// <summary>
        /// A saved web order has become a normal order, so it leaves the list.
        /// </summary>
        public void UserSaveInternetOrder(InternetOrderViewModel io)
        {
            lock (Orders.Lock)
            {
                // InternetOrderViewModel has no equality of its own, so only this instance is
                // removed; once AddOrReplace has swapped in a new one for the same order, nothing
                // is removed.
                Orders.Remove(io);
            }
        }

        private void Reload()
        {
            var models = ToModels(_internetOrdersDataSource.GetInternetOrdersList(OFF_Id, _globalData.USR_Id));
            lock (Orders.Lock)
            {
                // Orders whose DEL_Id is absent from the fresh load are dropped, matched on DEL_Id
                // alone; the lock is released before the adds, so a reader can briefly see
                // removals without updates.
                foreach (var gone in Orders.Where(o => !models.Any(m => m.IOR_DEL_Id == o.DEL_Id)).ToList())
                {
                    Orders.Remove(gone);
                }
            }
            foreach (var model in models)
            {
                AddOrReplace(model);
            }
        }

        private void AddOrReplace(InternetOrder model)
        {
            lock (Orders.Lock)
            {
                // An order is keyed by OFF_Id and DEL_Id; a replaced entry is removed and a new
                // view model appended, so updated orders move to the end of the list.
                var old = Orders.FirstOrDefault(o => o.OFF_Id == model.OFF_Id && o.DEL_Id == model.IOR_DEL_Id);
                if (old != null)
                {
                    Orders.Remove(old);
                }
                Orders.Add(_internetOrderViewModelFactory.Create(model));
            }
        }

        private static List<InternetOrder> ToModels(DataSet ds)
        {
            var list = new List<InternetOrder>();
            // A null set or one with no tables gives an empty list, which makes Reload remove
            // every order; only the first table is read.
            if (ds == null || ds.Tables.Count == 0) return list;
            foreach (DataRow dr in ds.Tables[0].Rows)
            {
                var model = new InternetOrder();
                model.Load(dr);
                list.Add(model);
            }
            return list;
        }
    }
}
