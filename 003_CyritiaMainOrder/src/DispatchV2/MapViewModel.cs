using Cyritia.Main.Common;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Server.Interfaces.Dispatching.LogData;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// The dispatch map's state without the drawing: which resource it follows, whether it shows
    /// only today's shipments, and the user's map settings for the office.
    /// </summary>
    public class MapViewModel : ViewModelBase
    {
        protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        protected readonly ILogData _logDataDataSource;
        protected readonly IMap _mapDataSource;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IUserOfficeSetting _userOfficeSetting;
        protected readonly ICache _cache;
        protected readonly IGlobalData _globalData;

        public DispatchViewModel DispatchViewModel { get; private set; }

        public bool IsInitialized { get; private set; }

        public bool ShowOnlyTodaysShipments { get; set; }

        public VehicleDriverResourceBaseViewModel SelectedResource { get; private set; }

        public MapViewModel(IListCollectionViewSafeFactory listCollectionViewSafeFactory
            , IObservableCollectionExFactory observableCollectionExFactory
            , ILogData logDataDataSource
            , IMap mapDataSource
            , ICyritiaLogger cyritiaLogger
            , IUserOfficeSetting userOfficeSetting
            , ICache cache
            , IGlobalData globalData
            , DispatchViewModel dispatchViewModel
            , bool initialize)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _logDataDataSource = logDataDataSource;
            _mapDataSource = mapDataSource;
            _cyritiaLogger = cyritiaLogger;
            _userOfficeSetting = userOfficeSetting;
            _cache = cache;
            _globalData = globalData;
            DispatchViewModel = dispatchViewModel;
            if (initialize)
            {
                Initialize();
            }
        }

        public void Initialize()
        {
            IsInitialized = true;
            OnPropertyChanged(nameof(IsInitialized));
        }

        /// <summary>
        /// The followed resource belongs to the data about to be replaced, so it is let go.
        /// </summary>
        public void PrepareForDataReload()
        {
            SelectedResource = null;
            OnPropertyChanged(nameof(SelectedResource));
        }

        public Task UpdateSelectedResource(VehicleDriverResourceBaseViewModel resource)
        {
            SelectedResource = resource;
            OnPropertyChanged(nameof(SelectedResource));
            return Task.CompletedTask;
        }

        /// <summary>
        /// The map's position and layer settings are the drawing's; without it there is nothing of
        /// the map to store for the user.
        /// </summary>
        public void SetUserOfficeSettings()
        {
        }

        public void ClearEvents()
        {
            SelectedResource = null;
            DispatchViewModel = null;
        }
    }
}
