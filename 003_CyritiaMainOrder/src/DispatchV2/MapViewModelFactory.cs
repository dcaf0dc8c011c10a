/*
 * Builds MapViewModel instances by pairing the dependencies that the factory receives once at
 * construction with the DispatchViewModel and initialize flag supplied on each call. Three of
 * those dependencies are wrapped in Lazy and are resolved only inside Create, so building the
 * factory does not build them.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Dispatching.LogData;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.DispatchV2
{
    public class MapViewModelFactory
        : IMapViewModelFactory
    {
        /// <summary>
        /// Held as Lazy so that resolving the factory does not construct these services; nothing
        /// reads them until Create is called.
        /// </summary>
        private readonly Lazy<IListCollectionViewSafeFactory> _listCollectionViewSafeFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        private readonly ILogData _logDataDataSource;
        private readonly IMap _mapDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<IUserOfficeSetting> _userOfficeSetting;
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;

        public MapViewModelFactory(Lazy<IListCollectionViewSafeFactory> listCollectionViewSafeFactory
            , Lazy<IObservableCollectionExFactory> observableCollectionExFactory
            , ILogData logDataDataSource
            , IMap mapDataSource
            , ICyritiaLogger cyritiaLogger
            , Lazy<IUserOfficeSetting> userOfficeSetting
            , ICache cache
            , IGlobalData globalData)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _logDataDataSource = logDataDataSource;
            _mapDataSource = mapDataSource;
            _cyritiaLogger = cyritiaLogger;
            _userOfficeSetting = userOfficeSetting;
            _cache = cache;
            _globalData = globalData;
        }

        /// <summary>
        /// The initialize flag defaults to false and is passed to the MapViewModel constructor
        /// unchanged; the factory does not act on it itself.
        /// </summary>
        public MapViewModel Create(DispatchViewModel dispatchViewModel, bool initialize = false)
        {
            // Reading .Value creates each Lazy service on the first Create call, and later calls
            // get that same cached instance, so every MapViewModel from this factory shares it.
            return new MapViewModel(_listCollectionViewSafeFactory.Value
                , _observableCollectionExFactory.Value
                , _logDataDataSource
                , _mapDataSource
                , _cyritiaLogger
                , _userOfficeSetting.Value
                , _cache
                , _globalData
                , dispatchViewModel
                , initialize);
        }
    }
}
