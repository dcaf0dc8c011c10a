/*
 * Builds ShipmentList instances by combining dependencies injected once with arguments supplied on
 * each call. The four factory dependencies are held as Lazy wrappers and only resolved when Create
 * reads their Value, so constructing this factory does not construct them. The global data and
 * logger are passed straight through. Each Create call returns a new ShipmentList bound to the
 * given office id, parent resource and dispatch view model.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.ScheduleView;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2
{
    public class ShipmentListFactory : IShipmentListFactory
    {
        /// <summary>
        /// Lazy holders: the wrapped factories are created on the first Create call, and later
        /// calls reuse that same instance.
        /// </summary>
        private readonly Lazy<IShipmentContainerViewModelFactory> _shipmentContainerViewModelFactory;
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        private readonly Lazy<IObservableCollectionWithDictionaryExFactory> _observableCollectionWithDictionaryExFactory;
        /// <summary>
        /// Held directly rather than lazily, so it must already exist when this factory is
        /// constructed.
        /// </summary>
        private readonly IGlobalData _globalData;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly ICyritiaLogger _cyritiaLogger;

        public ShipmentListFactory(Lazy<IShipmentContainerViewModelFactory> shipmentContainerViewModelFactory, Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory, Lazy<IObservableCollectionWithDictionaryExFactory> observableCollectionWithDictionaryExFactory, IGlobalData globalData, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, ICyritiaLogger cyritiaLogger)
        {
            _shipmentContainerViewModelFactory = shipmentContainerViewModelFactory;
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionWithDictionaryExFactory = observableCollectionWithDictionaryExFactory;
            _globalData = globalData;
            _observableCollectionExFactory = observableCollectionExFactory;
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Reading each Value here triggers construction of that factory on the first call only;
        /// every call still returns a fresh ShipmentList sharing those factory instances.
        /// </summary>
        public ShipmentList Create(int OFF_Id, ResourceBaseViewModel parent, DispatchViewModel dispatchViewModel)
        {
            return new ShipmentList(_shipmentContainerViewModelFactory.Value, _listCollectionViewSafeFactory.Value, _observableCollectionWithDictionaryExFactory.Value, _globalData, _observableCollectionExFactory.Value, _cyritiaLogger,
                OFF_Id, parent, dispatchViewModel);
        }
    }
}
