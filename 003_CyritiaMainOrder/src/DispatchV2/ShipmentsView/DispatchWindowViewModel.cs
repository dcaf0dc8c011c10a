/*
 * Backs one configurable shipment grid window in the dispatch screen. It wraps a StateWindowWindow
 * settings record, decides which shipments belong in the window, and keeps an observable list of
 * row view models plus a sorted, filtered view over it in step with shipment changes. Changes
 * arrive through StoreShipmentBeforeChange, UpdateShipment and RemoveShipment: ContainsShipment
 * checks the window's status rules, the Include* methods check its grouping flags, and search and
 * filter results are stored on each row for the view's filter to read. Ungrouped rows live in
 * _shipmentsList, with _shipmentsListLookup changed alongside under _lock, while grouped and
 * consignment rows go through two container lists built over the same collection. Refreshes and
 * summary recalculations wait until the window is visible, and LoadGridColumns turns the column
 * settings into grid column definitions.
 */
using AsyncAwaitBestPractices.MVVM;
using Microsoft.Maui.Graphics;
using Newtonsoft.Json;
using NodaTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Common.DragDrop;
using Cyritia.Main.Common.GridColumns;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.GisProvider;
using Cyritia.Main.Logic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.Filter;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using Tables = Cyritia.Main.Model.Tables;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using DeliveryOption = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption;
using StateWindowWindow = Cyritia.Main.Model.StateWindowWindow;
using Colors = Microsoft.Maui.Graphics.Colors;
namespace Cyritia.Main.Order.DispatchV2.ShipmentsView
{
    /// <summary>
    /// Acts as a drag source through DragInitialize and exposes one window's settings, rows, grid
    /// columns and summaries to the view; the owning pane and dispatch view model are passed in at
    /// construction.
    /// </summary>
    [ClassAccess(Tables.AOB_AccessObject.DispatchV2)]
    public class DispatchWindowViewModel: ViewModelBase, IDragDropManagerDragSource
    {
        /// <summary>
        /// Rows, lists, columns and summaries are all made through these injected factories; every
        /// row view model in this window is created with this instance passed as its owning window.
        /// </summary>
        protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
        protected readonly IShipmentRowViewModelFactory _shipmentRowViewModelFactory;
        protected readonly IDeliveryDeliveryOptionFactory _deliveryDeliveryOptionFactory;
        protected readonly IDispatchWindowColumnViewModelFactory _dispatchWindowColumnViewModelFactory;
        protected readonly IShipmentsAndContainersViewModelListFactory _shipmentsAndContainersViewModelListFactory;
        protected readonly IShipmentValueSummaryFactory _shipmentValueSummaryFactory;
        protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
        protected readonly ICyritiaLogger _cyritiaLogger;
        protected readonly IDeliveryHelper _deliveryHelper;
        protected readonly ICache _cache;
        protected readonly IGlobalData _globalData;
        protected readonly IOrderDataStructure _orderDataStructureDataSource;
        /// <summary>
        /// The persisted window settings record: every SWW_* property reads and writes it directly,
        /// and the StateWindowWindow property hands out the same object.
        /// </summary>
        private readonly StateWindowWindow _model;
        /// <summary>
        /// Filled once in the constructor with one view model per model column, in model order;
        /// LoadGridColumns, GetDefaultSortDescriptions and GetValueFromMember all read this list.
        /// </summary>
        private List<DispatchWindowColumnViewModel> _columns = new List<DispatchWindowColumnViewModel>();
        private CreateConsignmentDragDropPlaceholderViewModel _createConsignmentDragDropPlaceholderViewModel = new CreateConsignmentDragDropPlaceholderViewModel();
        /// <summary>
        /// Only read when LoadShipmentsView first creates the view, where it seeds IsLiveSorting.
        /// </summary>
        private bool _resortShipmentsInRealTime = true;
        /// <summary>
        /// The grid's current multi-selection; the SelectedShipmentViewModels setter replaces it
        /// with a new list, while ClearSelection empties it in place.
        /// </summary>
        private List<ShipmentRowViewModel> _selectedShipmentViewModels = new List<ShipmentRowViewModel>();
        /// <summary>
        /// Member paths the user currently filters on in the grid's column filters; entries are
        /// always added under the current SWW_Id, and the bag allows the same path more than once.
        /// </summary>
        private ConcurrentDictionary<int, ConcurrentBag<string>> _filterDescriptorMembers = new ConcurrentDictionary<int, ConcurrentBag<string>>();
        /// <summary>
        /// Before-change snapshots made by StoreShipmentBeforeChange, keyed by SHI_Id;
        /// UpdateShipment takes a snapshot out and compares it with the live row, and
        /// RemoveShipment discards it.
        /// </summary>
        private ConcurrentDictionary<int, ShipmentRowViewModel> _shipmentsChangesListLookup = new ConcurrentDictionary<int, ShipmentRowViewModel>();
        /// <summary>
        /// Maps each plainly shown shipment to its row in _shipmentsList; the two are changed
        /// together under _lock so the lookup and the list stay one to one.
        /// </summary>
        private ConcurrentDictionary<ShipmentViewModel, ShipmentRowViewModel> _shipmentsListLookup = new ConcurrentDictionary<ShipmentViewModel, ShipmentRowViewModel>();
        /// <summary>
        /// Guards the combined edit of _shipmentsList and _shipmentsListLookup and the copy taken
        /// by ShipmentListCopy; the lookup is concurrent by itself, but adding to it and to the
        /// list must happen as one step.
        /// </summary>
        private readonly System.Threading.Lock _lock = new(); 
        /// <summary>
        /// Flipped to raise a change notification that makes the view clear its column filters.
        /// </summary>
        private bool _triggerClearColumnFilter = false;
        private bool _clearSelectionTrigger = false;
        private object? _selectedItem = null;
        /// <summary>
        /// Set by RefreshAll while the window is hidden; the CurrentlyVisible setter consumes it
        /// and performs the deferred refresh.
        /// </summary>
        private bool _pendingRefresh = false;
        /// <summary>
        /// Marks the window total as stale; LocalUpdateSummary only recalculates while it is set
        /// and clears it afterwards.
        /// </summary>
        private bool _summaryNeedsUpdate = false;
        private bool _currentlyVisible = false;
        /// <summary>
        /// Null until LoadShipmentsView runs, which only happens once the window has been visible;
        /// ClearEvents sets it back to null.
        /// </summary>
        private ListCollectionViewSafe<ShipmentRowViewModel>? _shipmentsView;
        private LazyTask? _selectedShipmentsSummaryTask;
        private ObservableCollectionEx<ShipmentRowViewModel>? _shipmentsList;
        /// <summary>
        /// _deliveries handles grouped rows and _consignments handles consignment rows; both are
        /// built over _shipmentsList and are released by ClearEvents.
        /// </summary>
        private ShipmentsAndContainersViewModelList? _deliveries;
        private ShipmentsAndContainersViewModelList? _consignments;
        /// <summary>
        /// Order matters here: _shipmentsList must exist before the two container lists are built
        /// over it, and Columns must be filled before LoadGridColumns reads it. Both summaries are
        /// created for the dispatch view's office, one for the whole window and one for the current
        /// selection.
        /// </summary>
        public DispatchWindowViewModel(IListCollectionViewSafeFactory listCollectionViewSafeFactory, IShipmentRowViewModelFactory shipmentRowViewModelFactory, IDeliveryDeliveryOptionFactory deliveryDeliveryOptionFactory, IDispatchWindowColumnViewModelFactory dispatchWindowColumnViewModelFactory, IShipmentsAndContainersViewModelListFactory shipmentsAndContainersViewModelListFactory, IShipmentValueSummaryFactory shipmentValueSummaryFactory, IObservableCollectionExFactory observableCollectionExFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, IDeliveryHelper deliveryHelper, ICache cache, IGlobalData globalData, DispatchViewModel dispatchViewModel, DispatchWindowPaneViewModel dispatchWindowPane, StateWindowWindow window)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _shipmentRowViewModelFactory = shipmentRowViewModelFactory;
            _deliveryDeliveryOptionFactory = deliveryDeliveryOptionFactory;
            _dispatchWindowColumnViewModelFactory = dispatchWindowColumnViewModelFactory;
            _shipmentsAndContainersViewModelListFactory = shipmentsAndContainersViewModelListFactory;
            _shipmentValueSummaryFactory = shipmentValueSummaryFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _deliveryHelper = deliveryHelper;
            _cache = cache;
            _globalData = globalData;

            

            _shipmentsList = _observableCollectionExFactory.Create< ShipmentRowViewModel>();
            _selectedShipmentsSummary = _shipmentValueSummaryFactory.Create(dispatchViewModel.OFF_Id);
            _summary = _shipmentValueSummaryFactory.Create(dispatchViewModel.OFF_Id);
            _deliveries = _shipmentsAndContainersViewModelListFactory.Create(_shipmentsList, ShipmentRowViewModel.ContainerTypes.Deliveries);
            _consignments = _shipmentsAndContainersViewModelListFactory.Create(_shipmentsList, ShipmentRowViewModel.ContainerTypes.Consignments);

            this.DispatchViewModel = dispatchViewModel;
            DispatchWindowPane = dispatchWindowPane;
            _model = window;

            _columns.Clear();
            // One column view model per column record of the model, keeping the model's order,
            // which GetDefaultSortDescriptions falls back on when no sort order is saved.
            foreach (var column in _model.StateWindowWindowColumns)
            {
                _columns.Add(_dispatchWindowColumnViewModelFactory.Create(this, column));
            }
            // GridColumns is built here from the settings as they are now; later changes to
            // columns or colors do not rebuild it unless LoadGridColumns is called again.
            LoadGridColumns();
        }

        public DispatchWindowPaneViewModel DispatchWindowPane { get; set; }

        public DispatchViewModel DispatchViewModel { get; set; }

        /// <summary>
        /// Converts the stored point size to device-independent pixels at 96 per inch: 12 pt gives
        /// 12 / 72 * 96 = 16.
        /// </summary>
        public float AdjustedFontSize
        {
            get
            {
                return ((float)SWW_FontSize / 72f) * 96;
            }

        }

        public bool UseNewDesign => _globalData.UseNewDesign;

        /// <summary>
        /// Every SWW_* property below follows one pattern: compare with the model, write through
        /// only on a real change, raise PropertyChanged for that name and set DataChanged, so
        /// assigning the same value twice marks nothing.
        /// </summary>
        public int SWW_Id
        {
            get
            {
                return _model.SWW_Id;
            }
            set
            {
                if (_model.SWW_Id != value)
                {
                    _model.SWW_Id = value;
                    OnPropertyChanged(nameof(SWW_Id));
                    DataChanged = true;
                }
            }
        }
        public int SWW_SWP_Id
        {
            get
            {
                return _model.SWW_SWP_Id;
            }
            set
            {
                if (_model.SWW_SWP_Id != value)
                {
                    _model.SWW_SWP_Id = value;
                    OnPropertyChanged(nameof(SWW_SWP_Id));
                    DataChanged = true;
                }
            }
        }
        public int SWW_CNT_Id
        {
            get
            {
                return _model.SWW_CNT_Id;
            }
            set
            {
                if (_model.SWW_CNT_Id != value)
                {
                    _model.SWW_CNT_Id = value;
                    OnPropertyChanged(nameof(SWW_CNT_Id));
                    DataChanged = true;
                }
            }
        }
        public string SWW_Name
        {
            get
            {
                return _model.SWW_Name;
            }
            set
            {
                if (_model.SWW_Name != value)
                {
                    _model.SWW_Name = value;
                    OnPropertyChanged(nameof(SWW_Name));
                    DataChanged = true;
                }
            }
        }
        public int SWW_X
        {
            get
            {
                return _model.SWW_X;
            }
            set
            {
                if (_model.SWW_X != value)
                {
                    _model.SWW_X = value;
                    OnPropertyChanged(nameof(SWW_X));
                    DataChanged = true;
                }
            }
        }
        public int SWW_Y
        {
            get
            {
                return _model.SWW_Y;
            }
            set
            {
                if (_model.SWW_Y != value)
                {
                    _model.SWW_Y = value;
                    OnPropertyChanged(nameof(SWW_Y));
                    DataChanged = true;
                }
            }
        }
        public int SWW_Height
        {
            get
            {
                return _model.SWW_Height;
            }
            set
            {
                if (_model.SWW_Height != value)
                {
                    _model.SWW_Height = value;
                    OnPropertyChanged(nameof(SWW_Height));
                    DataChanged = true;
                }
            }
        }
        public int SWW_Width
        {
            get
            {
                return _model.SWW_Width;
            }
            set
            {
                if (_model.SWW_Width != value)
                {
                    _model.SWW_Width = value;
                    OnPropertyChanged(nameof(SWW_Width));
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Null and a number compare as different here, so clearing a value or setting one where
        /// none was both write through and set DataChanged.
        /// </summary>
        public int? SWW_RedColorShadeMinutes
        {
            get
            {
                return _model.SWW_RedColorShadeMinutes;
            }
            set
            {
                if (_model.SWW_RedColorShadeMinutes != value)
                {
                    _model.SWW_RedColorShadeMinutes = value;
                    OnPropertyChanged(nameof(SWW_RedColorShadeMinutes));
                    DataChanged = true;
                }
            }
        }
        public int? SWW_RedColorFullMinutes
        {
            get
            {
                return _model.SWW_RedColorFullMinutes;
            }
            set
            {
                if (_model.SWW_RedColorFullMinutes != value)
                {
                    _model.SWW_RedColorFullMinutes = value;
                    OnPropertyChanged(nameof(SWW_RedColorFullMinutes));
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// AdjustedFontSize and FontSize both derive from this value, but the setter raises no
        /// change notification for them.
        /// </summary>
        public int SWW_FontSize
        {
            get
            {
                return _model.SWW_FontSize;
            }
            set
            {
                if (_model.SWW_FontSize != value)
                {
                    _model.SWW_FontSize = value;
                    OnPropertyChanged(nameof(SWW_FontSize));
                    DataChanged = true;
                }
            }
        }
        public int SWW_RowHeight
        {
            get
            {
                return _model.SWW_RowHeight;
            }
            set
            {
                if (_model.SWW_RowHeight != value)
                {
                    _model.SWW_RowHeight = value;
                    OnPropertyChanged(nameof(SWW_RowHeight));
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// GridLines derives from this flag, but the setter raises no change notification for
        /// GridLines.
        /// </summary>
        public bool SWW_GridLines
        {
            get
            {
                return _model.SWW_GridLines;
            }
            set
            {
                if (_model.SWW_GridLines != value)
                {
                    _model.SWW_GridLines = value;
                    OnPropertyChanged(nameof(SWW_GridLines));
                    DataChanged = true;
                }
            }
        }
        public bool SWW_GroupedBold
        {
            get
            {
                return _model.SWW_GroupedBold;
            }
            set
            {
                if (_model.SWW_GroupedBold != value)
                {
                    _model.SWW_GroupedBold = value;
                    OnPropertyChanged(nameof(SWW_GroupedBold));
                    DataChanged = true;
                }
            }
        }
        public bool SWW_ShowCaption//SWW_Caption is serverside reserved...
        {
            get
            {
                return _model.SWW_ShowCaption;
            }
            set
            {
                if (_model.SWW_ShowCaption != value)
                {
                    _model.SWW_ShowCaption = value;
                    OnPropertyChanged(nameof(SWW_ShowCaption));
                    DataChanged = true;
                }
            }
        }
        public bool SWW_ShowCreateConsignment
        {
            get
            {
                return _model.SWW_ShowCreateConsignment;
            }
            set
            {
                if (_model.SWW_ShowCreateConsignment != value)
                {
                    _model.SWW_ShowCreateConsignment = value;
                    OnPropertyChanged(nameof(SWW_ShowCreateConsignment));
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// The SWW_FilterOn* flags decide which search modes affect this window in
        /// WindowAffectedBySearchMode and which criteria LocalMatchesSearch checks in Multi mode;
        /// SWW_FilterOnFilter also gates MatchesFilter and HasActiveFilter.
        /// </summary>
        public bool SWW_FilterOnEmployee
        {
            get
            {
                return _model.SWW_FilterOnEmployee;
            }
            set
            {
                if (_model.SWW_FilterOnEmployee != value)
                {
                    _model.SWW_FilterOnEmployee = value;
                    OnPropertyChanged(nameof(SWW_FilterOnEmployee));
                    DataChanged = true;
                }
            }
        }

        public bool SWW_FilterOnRoute
        {
            get
            {
                return _model.SWW_FilterOnRoute;
            }
            set
            {
                if (_model.SWW_FilterOnRoute != value)
                {
                    _model.SWW_FilterOnRoute = value;
                    OnPropertyChanged(nameof(SWW_FilterOnRoute));
                    DataChanged = true;
                }
            }
        }
        public bool SWW_FilterOnHub
        {
            get
            {
                return _model.SWW_FilterOnHub;
            }
            set
            {
                if (_model.SWW_FilterOnHub != value)
                {
                    _model.SWW_FilterOnHub = value;
                    OnPropertyChanged(nameof(SWW_FilterOnHub));
                    DataChanged = true;
                }
            }
        }
        public bool SWW_FilterOnSubcontractor
        {
            get
            {
                return _model.SWW_FilterOnSubcontractor;
            }
            set
            {
                if (_model.SWW_FilterOnSubcontractor != value)
                {
                    _model.SWW_FilterOnSubcontractor = value;
                    OnPropertyChanged(nameof(SWW_FilterOnSubcontractor));
                    DataChanged = true;
                }
            }
        }

        public bool SWW_FilterOnCustomer
        {
            get
            {
                return _model.SWW_FilterOnCustomer;
            }
            set
            {
                if (_model.SWW_FilterOnCustomer != value)
                {
                    _model.SWW_FilterOnCustomer = value;
                    OnPropertyChanged(nameof(SWW_FilterOnCustomer));
                    DataChanged = true;
                }
            }
        }

        public bool SWW_FilterOnDirection
        {
            get
            {
                return _model.SWW_FilterOnDirection;
            }
            set
            {
                if (_model.SWW_FilterOnDirection != value)
                {
                    _model.SWW_FilterOnDirection = value;
                    OnPropertyChanged(nameof(SWW_FilterOnDirection));
                    DataChanged = true;
                }
            }
        }

        public bool SWW_FilterOnFilter
        {
            get
            {
                return _model.SWW_FilterOnFilter;
            }
            set
            {
                if (_model.SWW_FilterOnFilter != value)
                {
                    _model.SWW_FilterOnFilter = value;
                    OnPropertyChanged(nameof(SWW_FilterOnFilter));
                    DataChanged = true;
                }
            }
        }

        public bool SWW_FilterOnConsignment
        {
            get
            {
                return _model.SWW_FilterOnConsignment;
            }
            set
            {
                if (_model.SWW_FilterOnConsignment != value)
                {
                    _model.SWW_FilterOnConsignment = value;
                    OnPropertyChanged(nameof(SWW_FilterOnConsignment));
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// Switches the window between plain rows and rows handled by the delivery container list;
        /// UpdateShipment, StoreShipmentBeforeChange, the Include* methods and SelectionUnit all
        /// branch on it.
        /// </summary>
        public bool SWW_GroupShipments
        {
            get
            {
                return _model.SWW_GroupShipments;
            }
            set
            {
                if (_model.SWW_GroupShipments != value)
                {
                    _model.SWW_GroupShipments = value;
                    OnPropertyChanged(nameof(SWW_GroupShipments));
                    DataChanged = true;
                }
            }
        }

        public bool SWW_AddressSummary
        {
            get
            {
                return _model.SWW_AddressSummary;
            }
            set
            {
                if (_model.SWW_AddressSummary != value)
                {
                    _model.SWW_AddressSummary = value;
                    OnPropertyChanged(nameof(SWW_AddressSummary));
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// The SWW_IncludeShipments* flags choose which consignment types IncludeShipment and
        /// IncludeGroupedShipment accept; any of them set, or the extra flag, turns on the
        /// plain-row branch of UpdateShipment.
        /// </summary>
        public bool SWW_IncludeShipmentsConsigned
        {
            get
            {
                return _model.SWW_IncludeShipmentsConsigned;
            }
            set
            {
                if (_model.SWW_IncludeShipmentsConsigned != value)
                {
                    _model.SWW_IncludeShipmentsConsigned = value;
                    OnPropertyChanged(nameof(SWW_IncludeShipmentsConsigned));
                    DataChanged = true;
                }
            }
        }

        public bool SWW_IncludeShipmentsNonConsigned
        {
            get
            {
                return _model.SWW_IncludeShipmentsNonConsigned;
            }
            set
            {
                if (_model.SWW_IncludeShipmentsNonConsigned != value)
                {
                    _model.SWW_IncludeShipmentsNonConsigned = value;
                    OnPropertyChanged(nameof(SWW_IncludeShipmentsNonConsigned));
                    DataChanged = true;
                }
            }
        }

        public bool SWW_IncludeShipmentsConsignments
        {
            get
            {
                return _model.SWW_IncludeShipmentsConsignments;
            }
            set
            {
                if (_model.SWW_IncludeShipmentsConsignments != value)
                {
                    _model.SWW_IncludeShipmentsConsignments = value;
                    OnPropertyChanged(nameof(SWW_IncludeShipmentsConsignments));
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Accepts consignment lead shipments whose from and to addresses are not both consignment
        /// addresses of the order; IncludeShipment only consults it when
        /// SWW_IncludeShipmentsConsignments is off.
        /// </summary>
        public bool SWW_IncludeExtraShipmentsConsignments
        {
            get
            {
                return _model.SWW_IncludeExtraShipmentsConsignments;
            }
            set
            {
                if (_model.SWW_IncludeExtraShipmentsConsignments != value)
                {
                    _model.SWW_IncludeExtraShipmentsConsignments = value;
                    OnPropertyChanged(nameof(SWW_IncludeExtraShipmentsConsignments));
                    DataChanged = true;
                }
            }
        }

        /// <summary>
        /// A constant for bindings; its value never changes.
        /// </summary>
        public static bool EnableCreateConsignmentByDragDrop { get { return true; } }
        /// <summary>
        /// Any of the three SWW_IncludeConsignments* flags routes shipments through the consignment
        /// list in UpdateShipment; IncludeConsignmentShipment reads them to decide membership
        /// there.
        /// </summary>
        public bool SWW_IncludeConsignmentsSourceShipments
        {
            get
            {
                return _model.SWW_IncludeConsignmentsSourceShipments;
            }
            set
            {
                if (_model.SWW_IncludeConsignmentsSourceShipments != value)
                {
                    _model.SWW_IncludeConsignmentsSourceShipments = value;
                    OnPropertyChanged(nameof(SWW_IncludeConsignmentsSourceShipments));
                    DataChanged = true;
                }
            }
        }

        public bool SWW_IncludeConsignmentsExtraShipments
        {
            get
            {
                return _model.SWW_IncludeConsignmentsExtraShipments;
            }
            set
            {
                if (_model.SWW_IncludeConsignmentsExtraShipments != value)
                {
                    _model.SWW_IncludeConsignmentsExtraShipments = value;
                    OnPropertyChanged(nameof(SWW_IncludeConsignmentsExtraShipments));
                    DataChanged = true;
                }
            }
        }
        public bool SWW_IncludeConsignmentsShipments
        {
            get
            {
                return _model.SWW_IncludeConsignmentsShipments;
            }
            set
            {
                if (_model.SWW_IncludeConsignmentsShipments != value)
                {
                    _model.SWW_IncludeConsignmentsShipments = value;
                    OnPropertyChanged(nameof(SWW_IncludeConsignmentsShipments));
                    DataChanged = true;
                }
            }
        }
        /// <summary>
        /// Replacing the list does not rebuild GridColumns; call LoadGridColumns afterwards if the
        /// grid should follow.
        /// </summary>
        public List<DispatchWindowColumnViewModel> Columns
        {
            get
            {
                return _columns;
            }
            set
            {
                if (_columns != value)
                {
                    _columns = value;
                    OnPropertyChanged(nameof(Columns));
                }
            }
        }

        public CreateConsignmentDragDropPlaceholderViewModel CreateConsignmentDragDropPlaceholderViewModel
        {
            get
            {
                return _createConsignmentDragDropPlaceholderViewModel;
            }
            set
            {
                if (_createConsignmentDragDropPlaceholderViewModel != value)
                {
                    _createConsignmentDragDropPlaceholderViewModel = value;
                    OnPropertyChanged(nameof(CreateConsignmentDragDropPlaceholderViewModel));
                }
            }
        }

        /// <summary>
        /// Returns the same object that the SWW_* properties edit, so changes made through it raise
        /// no PropertyChanged and leave DataChanged as it was.
        /// </summary>
        public StateWindowWindow StateWindowWindow
        {
            get
            {
                return _model;
            }
        }

        public bool SummaryNeedsUpdate
        {
            get
            {
                return _summaryNeedsUpdate;
            }
            set
            {
                if (_summaryNeedsUpdate != value)
                {
                    _summaryNeedsUpdate = value;
                    OnPropertyChanged(nameof(SummaryNeedsUpdate));
                }
            }
        }

        /// <summary>
        /// Becoming visible catches up on work skipped while hidden: delay colors and missing
        /// packages are recalculated only if the dispatch view uses them, the summary is marked
        /// stale and queued, the first visibility lets the grid load the view, and a refresh
        /// deferred by RefreshAll runs now. Becoming hidden only raises the notification.
        /// </summary>
        public bool CurrentlyVisible
        {
            get
            {
                return _currentlyVisible;
            }
            set
            {
                if (_currentlyVisible != value)
                {
                    _currentlyVisible = value;
                    OnPropertyChanged(nameof(CurrentlyVisible));
                    if (_currentlyVisible)
                    {
                        if (DispatchViewModel.DelayColorsUsed)
                            UpdateDelayColors();
                        if (DispatchViewModel.PackageDataUsed)
                            UpdateMissingPackages();
                        // The flag must be set before UpdateSummary, because LocalUpdateSummary
                        // skips the work while it is clear.
                        SummaryNeedsUpdate = true;
                        UpdateSummary();
                        if (!_visibleOnce)//very expensive first time, so don't load unless needed (which is mostly in the selected tab)
                        {
                            _visibleOnce = true;
                            // Shipments returns null until _visibleOnce is set, so raising its
                            // change here is what makes the grid read it and build the view.
                            OnPropertyChanged(nameof(Shipments));
                        }
                        if (_pendingRefresh)
                        {
                            _pendingRefresh = false;
                            RefreshAll();
                        }
                    }
                }
            }
        }



        /// <summary>
        /// True only while the window is visible and at least one filtered member path has been
        /// recorded.
        /// </summary>
        public bool HasActiveFilterDescriptors()
        {
            return CurrentlyVisible && !_filterDescriptorMembers.IsEmpty;
        }

        /// <summary>
        /// The stored value only seeds IsLiveSorting when LoadShipmentsView creates the view; this
        /// setter raises no PropertyChanged.
        /// </summary>
        public bool ResortShipmentsInRealTime
        {
            get
            {
                return _resortShipmentsInRealTime;
            }
            set
            {
                if (_resortShipmentsInRealTime != value)
                {
                    _resortShipmentsInRealTime = value;
                    if (_shipmentsView != null)
                    {
                        _shipmentsView.IsLiveSorting = true; //We always turn it on. When the table needs to be re-arranged then we can turn it off.
                    }
                }
            }
        }


        /// <summary>
        /// Created on first access and reused afterwards; the action reads
        /// _selectedShipmentViewModels when it runs, not when it is triggered, so it summarizes
        /// whatever selection is current at that moment.
        /// </summary>
        public LazyTask SelectedShipmentsSummaryTask//2021-09-17: Has to be Lazy, since _selectedShipmentsSummary initialized later.
        {
            get
            {
                if (_selectedShipmentsSummaryTask == null)
                {
                    _selectedShipmentsSummaryTask = new LazyTask(() =>
                    {
                        _selectedShipmentsSummary.Summarize(_selectedShipmentViewModels);
                    }, 200);
                }
                return _selectedShipmentsSummaryTask;
            }
        }

        /// <summary>
        /// Only assigning a different list instance takes effect; adding to or clearing the current
        /// list in place raises nothing. The summary flags are re-raised, so exactly one of the two
        /// summaries shows.
        /// </summary>
        public List<ShipmentRowViewModel> SelectedShipmentViewModels
        {
            get
            {
                return _selectedShipmentViewModels;
            }
            set
            {
                if (_selectedShipmentViewModels != value)
                {
                    _selectedShipmentViewModels = value;
                    OnPropertyChanged(nameof(SelectedShipmentViewModels));
                    OnPropertyChanged(nameof(SelectedShipments));
                    OnPropertyChanged(nameof(ShowWindowSummary));
                    OnPropertyChanged(nameof(ShowSelectedShipmentsSummary));
                    // The field is already assigned at this point, so the triggered summary reads
                    // the new selection.
                    SelectedShipmentsSummaryTask.TriggerTask();


                    // A non-empty selection clears selections in the other windows of the dispatch
                    // view, keeping one window's selection active at a time; SelectedShipment then
                    // follows the first selected row, or becomes null when the list is empty.
                    if (_selectedShipmentViewModels.Count > 0)
                        DispatchViewModel.ClearShipmentSelectionsInWindows(this);
                    if (_selectedShipmentViewModels != null && _selectedShipmentViewModels.Count > 0)
                        SelectedShipment = _selectedShipmentViewModels[0];
                    else
                        SelectedShipment = null;
                }
            }
        }

        /// <summary>
        /// Tracks the grid's current item without raising PropertyChanged; ClearSelection raises it
        /// itself. Only ShipmentRowViewModel values are forwarded to
        /// DispatchViewModel.SelectedShipment, so setting null leaves that value unchanged, while
        /// any non-null item clears the other windows' selections.
        /// </summary>
        public object? SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                if (_selectedItem != value)
                {
                    _selectedItem = value;
                    if(_selectedItem is ShipmentRowViewModel)//Used when raising selection changed event ex pin
                        DispatchViewModel.SelectedShipment = (ShipmentRowViewModel)_selectedItem;

                    if (_selectedItem != null)
                        DispatchViewModel.ClearShipmentSelectionsInWindows(this);
                }
            }
        }

        //for validation engine.
        public List<ShipmentRowViewModel> NextShipmentOnOrder
        {
            // Replaces each container row in the selection with a new row for the order's first
            // shipment by SHI_Order whose DSI_Delivery flag is false; plain rows, and containers
            // without such a shipment, pass through unchanged. Example: shipments with orders 2, 1
            // and 3 where order 1 has DSI_Delivery set yield a new row for order 2.
            get
            {
                List<ShipmentRowViewModel> res = new();
                foreach (ShipmentRowViewModel shipmentRow in new List<ShipmentRowViewModel>(SelectedShipments))
                {
                    if (shipmentRow.IsContainer)
                    {
                        ShipmentViewModel? leadShi = shipmentRow.Shipment.Delivery.Shipments.OrderBy(x => { return x.SHI_Order; }).FirstOrDefault(x => !x.DSI_Delivery);
                        if (leadShi == null)
                        {
                            res.Add(shipmentRow);
                            continue;
                        }
                        // The new row is not added to the grid list or the lookup; it only exists
                        // in the returned list.
                        ShipmentRowViewModel newShipmentRow = _shipmentRowViewModelFactory.Create(leadShi, ShipmentRowViewModel.ContainerTypes.None, this);
                        res.Add(newShipmentRow);
                        continue;
                    }
                    res.Add(shipmentRow);
                }
                return res;
            }
        }

        //Caution, this should only be used as a temp storage since lazloading is allowed and this should be as static as possible.
        private ShipmentRowViewModel? _selectedShipment = null;
        public ShipmentRowViewModel? SelectedShipment
        {
            get
            {
                return _selectedShipment;
            }
            set
            {
                if (_selectedShipment != value)
                {
                    _selectedShipment = value;
                    OnPropertyChanged(nameof(SelectedShipment));
                }
            }
        }


        /// <summary>
        /// Returns a fresh copy on every call, so callers can keep or change it without touching
        /// the grid selection.
        /// </summary>
        public List<ShipmentRowViewModel> SelectedShipments
        {
            get
            {
                if (_selectedShipmentViewModels != null)
                    return new List<ShipmentRowViewModel>(_selectedShipmentViewModels);
                return new List<ShipmentRowViewModel>();
            }
        }

        /// <summary>
        /// Finds the largest sorted-and-filtered position among the given rows that are still in
        /// the view and returns the row there. Example: rows at positions 4 and 7 give the row at
        /// 7. If none of them is in the view, the index stays 0 and the first visible row is
        /// returned. Shipments must already be loaded, which happens only after the window has been
        /// visible.
        /// </summary>
        public ShipmentRowViewModel? NextShipment(List<ShipmentRowViewModel> shipments)
        {
            int index = 0;
            foreach (var shipmentRowViewModel in shipments)
            {
                if (Shipments.Contains(shipmentRowViewModel))
                {
                    int i = Shipments.GetIndexOfSortedAndFiltered(shipmentRowViewModel);
                    if (i > index)
                        index = i;
                }
            }

            return (ShipmentRowViewModel)Shipments.GetItemAtSortedAndFiltered(index);
        }



        /// <summary>
        /// Works as a pulse for the view: ClearSelection sets it false and then true so a change
        /// notification is raised on every call.
        /// </summary>
        public bool ClearSelectionTrigger
        {
            get
            {
                return _clearSelectionTrigger;
            }
            set
            {
                if (_clearSelectionTrigger != value)
                {
                    _clearSelectionTrigger = value;
                    OnPropertyChanged(nameof(ClearSelectionTrigger));
                }
            }
        }


        /// <summary>
        /// Covers every row in the window and is recalculated by LocalUpdateSummary;
        /// _selectedShipmentsSummary below covers only the selection.
        /// </summary>
        private readonly ShipmentValueSummary _summary;
        public ShipmentValueSummary Summary
        {
            get
            {
                return _summary; ;
            }
        }

        private readonly ShipmentValueSummary _selectedShipmentsSummary;
        public ShipmentValueSummary SelectedShipmentsSummary
        {
            get
            {
                return _selectedShipmentsSummary; ;
            }
        }

        public bool TriggerClearColumnFilter
        {
            get
            {
                return _triggerClearColumnFilter;
            }
            set
            {
                if (_triggerClearColumnFilter != value)
                {
                    _triggerClearColumnFilter = value;
                    OnPropertyChanged(nameof(TriggerClearColumnFilter));
                }
            }
        }

        /// <summary>
        /// Exactly one of ShowWindowSummary and ShowSelectedShipmentsSummary is true: the window
        /// total when nothing is selected, the selection total otherwise.
        /// </summary>
        public bool ShowWindowSummary
        {
            get
            {
                return SelectedShipmentViewModels.Count == 0;
            }
        }
        public bool ShowSelectedShipmentsSummary
        {
            get
            {
                return SelectedShipmentViewModels.Count > 0;
            }
        }

        /// <summary>
        /// Whole rows are selected when the window groups shipments or shows consignment or source
        /// shipments, single cells otherwise; SWW_IncludeConsignmentsExtraShipments is not read
        /// here.
        /// </summary>
        public GridSelectionUnit SelectionUnit
        {
            get
            {
                if (StateWindowWindow.SWW_GroupShipments || StateWindowWindow.SWW_IncludeConsignmentsShipments || StateWindowWindow.SWW_IncludeConsignmentsSourceShipments)
                    return GridSelectionUnit.FullRow;
                else
                    return GridSelectionUnit.Cell;
            }
        }



        /// <summary>
        /// Does nothing until the view exists. Order comes from a ShipmentRowViewModelSorter over
        /// the given descriptions, and the live sorting properties are rebuilt from each
        /// description's SortMemberPath so that a change to any of them re-sorts a row; Refresh
        /// applies the new order at once.
        /// </summary>
        public void ApplyCustomSort(List<MySortDescription> list)
        {
            if (_shipmentsView == null)
                return;

            _shipmentsView.CustomSort = new
                ShipmentRowViewModelSorter(list);
            _shipmentsView.LiveSortingProperties.Clear();
            foreach (MySortDescription sortDescription in list)
            {
                _shipmentsView.LiveSortingProperties.Add(sortDescription.Column.SortMemberPath, false);
            }
            _shipmentsView.UpdateLiveSortingProperties();
            _shipmentsView.Refresh();
        }

        /// <summary>
        /// Collects every column with a sort order, descending only when SCW_SortDescending is
        /// exactly true, and orders them by SCW_SortOrder. Example: column A with order 3
        /// descending and column B with order 1 give B ascending, then A descending. Without
        /// ordered columns the first column sorts ascending; without columns the list is empty.
        /// </summary>
        private List<MySortDescription> GetDefaultSortDescriptions()
        {
            List<MySortDescription> sortDescriptions = new();
            foreach (var column in Columns)
            {
                if (column.SCW_SortOrder != null)
                {
                    if (column.SCW_SortDescending == true)
                        sortDescriptions.Add(new MySortDescription(column, ListSortDirection.Descending));
                    else
                        sortDescriptions.Add(new MySortDescription(column, ListSortDirection.Ascending));
                }
            }
            sortDescriptions.Sort((a, b) =>
            {
                return Nullable.Compare(a.Column.SCW_SortOrder, b.Column.SCW_SortOrder);
            });


            if (sortDescriptions.Count == 0 && Columns.Count > 0)
                sortDescriptions.Add(new MySortDescription(Columns[0], ListSortDirection.Ascending));

            return sortDescriptions;
        }

        /// <summary>
        /// Set by CurrentlyVisible the first time the window shows and also settable through
        /// VisibleOnce; while false, Shipments returns null.
        /// </summary>
        private bool _visibleOnce = false;
        public bool VisibleOnce
        {
            get
            {
                return _visibleOnce;
            }
            set
            {
                if (_visibleOnce != value)
                {
                    _visibleOnce = value;
                    OnPropertyChanged(nameof(VisibleOnce));
                }
            }
        }

        //Called from code behind so we can set the selection before loading grid.
        public void LoadShipmentsView()
        {
            // Builds the view only once; later calls do nothing. Live filtering on FilterChanged
            // means a row that raises PropertyChanged for FilterChanged is filtered again, which
            // UpdateShipment does after changing a row's matches. Sorting starts from the column
            // defaults, and the summary is queued once the view exists.
            if (_shipmentsView == null)
            {
                _shipmentsView = _listCollectionViewSafeFactory.Create(_shipmentsList);
                _shipmentsView.IsLiveFiltering = true;
                _shipmentsView.LiveFilteringProperties.Add(nameof(FilterChanged), false);
                _shipmentsView.Filter = FilterSearchResult;//Used when the search is active   
                _shipmentsView.IsLiveSorting = _resortShipmentsInRealTime;//We must turn this off when the order of the shipment is not supposed to be modified.
                var so = GetDefaultSortDescriptions();
                ApplyCustomSort(so);
                OnPropertyChanged(nameof(Shipments));
                UpdateSummary();
            }
        }


        /// <summary>
        /// Returns null before the first visibility, so a hidden window whose grid binds to it
        /// builds nothing; the first read after that creates the view.
        /// </summary>
        public ListCollectionViewSafe<ShipmentRowViewModel>? Shipments
        {
            get
            {
                if (!_visibleOnce)
                    return null;

                LoadShipmentsView();
                return _shipmentsView;
            }
        }

        /// <summary>
        /// Anything that is not a row is hidden; for a row the decision is its own IsVisible
        /// property, which is computed by the row, not here.
        /// </summary>
        private bool FilterSearchResult(object item)
        {
            ShipmentRowViewModel? shi = item as ShipmentRowViewModel;
            if (shi == null)
                return false;

            return shi.IsVisible;//Used when the search is active
        }


        /// <summary>
        /// Without a view there is nothing to refresh. While hidden the refresh is only recorded
        /// and later done by the CurrentlyVisible setter; errors from the view refresh are logged
        /// and not thrown.
        /// </summary>
        public void RefreshAll()
        {
            try
            {
                if (_shipmentsView == null)
                    return;

                if (!_currentlyVisible)
                {
                    _pendingRefresh = true;//unlesss we do this when doing bulk refresh of all windows this would be slower at startup (more control and attributes needs refresh), since they would all refresh themselves without waiting for the control to be visible.
                }
                else
                    _shipmentsView.Refresh();
            }
            catch (Exception ex)
            {
                _cyritiaLogger.LogError(ex);
            }
        }

        /// <summary>
        /// Created on first access; the parameter is cast with as, so any value that is not a
        /// DeliveryOption reaches the handler as null and does nothing.
        /// </summary>
        private ICommand _addDeliveryOptionCommand;
        public ICommand AddDeliveryOptionCommand
        {
            get
            {
                if (_addDeliveryOptionCommand == null)
                    _addDeliveryOptionCommand =
                        new RelayCommand(param => AddDeliveryOptionCommandExecute(param as DeliveryOption),
                        param => CanAddDeliveryOptionCommand);

                return _addDeliveryOptionCommand;
            }
        }

        /// <summary>
        /// Toggles one delivery option on the orders of all selected rows on a thread-pool task. If
        /// any selected row's order lacks the option, it is added where missing; if every one has
        /// it, it is removed. Example: rows from orders 10, 10 and 11 where only 10 has option 5
        /// give add mode; 10 is loaded but not saved, 11 gets the option and is saved.
        /// </summary>
        private void AddDeliveryOptionCommandExecute(DeliveryOption? deo)
        {

            Task.Run(() =>
            {
                try
                {
                    if (deo == null)
                        return;
                    // The selection is copied once, so selection changes made while the task runs
                    // do not affect it.
                    List<ShipmentRowViewModel> shis = SelectedShipments;

                    // One entry per DEL_Id, so each order is loaded once even when several of its
                    // shipments are selected.
                    var deliveryDictionary = new Dictionary<int, OfficeIdAndId>();
                    foreach (var selectedShipment in shis)
                    {
                        if (!deliveryDictionary.ContainsKey(selectedShipment.DEL_Id))
                        {
                            deliveryDictionary.Add(selectedShipment.DEL_Id, new OfficeIdAndId(selectedShipment.OFF_Id, selectedShipment.DEL_Id));
                        }
                    }

                    // deliveries is looked up below, and any order missing from the loaded
                    // result is skipped.
                    ConcurrentDictionary<int, Delivery> deliveries = _deliveryHelper.MultiLoadOrders(deliveryDictionary.Values.ToList());

                    // The mode is decided from the cached orders behind the rows, before any
                    // loaded order is changed, so it stays the same for every order in this run.
                    bool mode = !shis.TrueForAll(shi => shi.Shipment.Delivery.DeliveryDeliveryOptions.Exists(ddo => ddo.DDO_DEO_Id == deo.DEO_Id));

                    // Several selected rows can share an order; this keeps each order to one pass.
                    ConcurrentBag<int> handledDeliveries = new();
                    foreach (ShipmentRowViewModel shipment in shis)
                    {
                        if (handledDeliveries.Contains(shipment.DEL_Id))
                            continue;
                        handledDeliveries.Add(shipment.DEL_Id);

                        // Orders missing from the loaded result are skipped and have nothing to
                        // dispose.
                        if (!deliveries.TryGetValue(shipment.DEL_Id, out Delivery? delivery))
                            continue;

                        try//2021-07-29: Some del id might not be order anymore due to missing shipments.
                        {
                            bool changed = false;
                            if (mode)
                            {
                                // In add mode an existing entry for the option is marked not
                                // deleted instead of being duplicated; only a newly added entry
                                // counts as a change and leads to a save.
                                var ddo = _deliveryDeliveryOptionFactory.Create(delivery);
                                ddo.OFF_Id = delivery.OFF_Id;
                                ddo.DDO_DEO_Id = deo.DEO_Id;
                                ddo.DDO_DEL_Id = shipment.DEL_Id;
                                bool exists = false;
                                foreach (var deliveryDeliveryOption in delivery.DeliveryOptions)
                                {
                                    if (deliveryDeliveryOption.DDO_DEO_Id == ddo.DDO_DEO_Id)
                                    {
                                        deliveryDeliveryOption.Delete = false;
                                        exists = true;
                                    }
                                }
                                if (exists == false)
                                {
                                    delivery.DeliveryOptions.Add(ddo);
                                    changed = true;
                                }
                            }
                            else
                            {
                                // In remove mode only the first entry for the option that is not
                                // completed is marked for deletion; completed entries stay, and if
                                // all are completed nothing is saved.
                                foreach (var ddo in delivery.DeliveryOptions)
                                {
                                    if (ddo.DDO_DEO_Id == deo.DEO_Id && !ddo.DDO_Completed)
                                    {
                                        ddo.Delete = true;
                                        changed = true;
                                        break;
                                    }

                                }
                            }
                            // Only changed orders are recalculated and saved; the description text
                            // records the option id and whether it was added or removed.
                            if (changed)
                            {
                                delivery.PriceDataChanged = true;
                                delivery.PerformWorkerTimerTasks(_globalData.USR_Id);
                                delivery.Save(_globalData.USR_Id, true, "AddDeliveryOptionCommandExecute(DEO_Id:" + deo.DEO_Id + ", Mode:" + (mode ? "Add" : "Remove") + ")", 1120L);

                            }
                        }
                        catch (Exception ex)
                        {
                            _cyritiaLogger.LogError(ex);
                        }
                        finally
                        {
                            // Each loaded order that was handled is disposed here, whether its
                            // save succeeded, failed or was skipped.
                            delivery.Dispose();
                            delivery = null;
                        }
                    }                   
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex);
                }
            });
            
        }


        private static bool CanAddDeliveryOptionCommand
        {
            get
            {
                return true;
            }
        }


        /// <summary>
        /// Both horizontal and vertical lines when the model's flag is set; none otherwise,
        /// including when there is no model.
        /// </summary>
        public GridGridLinesVisibility GridLines
        {
            get
            {
                if (StateWindowWindow != null && StateWindowWindow.SWW_GridLines)
                    return GridGridLinesVisibility.Both;
                else
                    return GridGridLinesVisibility.None;
            }
        }

        /// <summary>
        /// The same points-to-pixels conversion as AdjustedFontSize, but as a double and 0 without
        /// a model: 9 pt gives 9 / 72 * 96 = 12.
        /// </summary>
        public double FontSize
        {
            get
            {
                if (StateWindowWindow != null)
                    return (double)StateWindowWindow.SWW_FontSize / 72 * 96;
                return 0;
            }
        }

        //DragDrop

        public bool DragInitialize(object sender, DragDropManagerDragInitializeEventArgs args)
        {
            // The drag data is a copy of the current selection, offered only as a copy; with
            // nothing selected the drag is cancelled and false is returned.
            List<ShipmentRowViewModel> data = new List<ShipmentRowViewModel>();
            data.AddRange(SelectedShipmentViewModels);
            if (data.Count > 0)
            {
                args.Data = data;
                args.AllowedEffects = DragDropEffects.Copy;
                return true;
            }
            else
            {
                args.Cancel = true;
                return false;
            }

        }

        /// <summary>
        /// A search object whose mode is None counts as no active search.
        /// </summary>
        public bool HasActiveSearch
        {
            get
            {
                return _shipmentSearch != null && _shipmentSearch.SearchMode != ShipmentSearch.SearchModes.None;
            }
        }

        /// <summary>
        /// A filter only counts as active while this window is set to honour filters.
        /// </summary>
        public bool HasActiveFilter
        {
            get
            {
                return SWW_FilterOnFilter && _filter != null;
            }
        }


        /// <summary>
        /// HasActiveSearch should have been updated prior this.
        /// </summary>
        private ShipmentSearch? _shipmentSearch = null;
        /// <summary>
        /// UpdateSearch sets this before recomputing rows, because LocalMatchesSearch reads the
        /// stored field.
        /// </summary>
        public ShipmentSearch? ShipmentSearch
        {
            get
            {
                return _shipmentSearch;
            }
            set
            {
                if (_shipmentSearch != value)
                {
                    _shipmentSearch = value;
                    OnPropertyChanged(nameof(ShipmentSearch));
                }
            }
        }


        /// <summary>
        /// Stores the search, then recomputes IsMatchingSearch on a snapshot of the rows; the order
        /// matters because LocalMatchesSearch reads the stored search. The summary is only queued
        /// while visible, and RefreshAll defers itself while hidden.
        /// </summary>
        public void UpdateSearch(ShipmentSearch shipmentSearch)
        {
            SafeTaskRun(() =>
            {
                ShipmentSearch = shipmentSearch;
                foreach (ShipmentRowViewModel shipmentRow in ShipmentListCopy)
                {
                    shipmentRow.IsMatchingSearch = LocalMatchesSearch(shipmentRow.Shipment);
                }
                if (CurrentlyVisible)
                {
                    SummaryNeedsUpdate = true;
                    UpdateSummary();
                }

                RefreshAll();
            });
        }


        /// <summary>
        /// Same flow as UpdateSearch for the filter: store it, recompute IsMatchingFilter on every
        /// row with it, then queue the summary and refresh. The Filter setter raises no
        /// notification, so this method is the way to make a new filter take effect.
        /// </summary>
        public void UpdateFilter(FilterSettings filter)
        {
            SafeTaskRun(() =>
            {
                Filter = filter;
                foreach (ShipmentRowViewModel shipmentRow in ShipmentListCopy)
                {
                    shipmentRow.IsMatchingFilter = MatchesFilter(shipmentRow.Shipment, filter);
                }
                if (CurrentlyVisible)
                {
                    SummaryNeedsUpdate = true;
                    UpdateSummary();
                }

                RefreshAll();
            });
        }

        /// <summary>
        /// Re-evaluates the stored filter on every row and only queues the summary and refreshes
        /// when at least one row's match changed, so a call with unchanged data costs only the
        /// evaluation.
        /// </summary>
        public void RefreshFilter()//ApplyFilter is the wrong name
        {
            SafeTaskRun(() =>
            {
                bool changed = false;
                foreach (ShipmentRowViewModel shipmentRow in ShipmentListCopy)
                {
                    bool m = MatchesFilter(shipmentRow.Shipment, _filter);
                    if (m != shipmentRow.IsMatchingFilter)
                        changed = true;
                    shipmentRow.IsMatchingFilter = m;
                }
                if (changed)
                {
                    SummaryNeedsUpdate = true;
                    UpdateSummary();
                    RefreshAll();
                }
            });
        }

        /// <summary>
        /// Empties the selection list in place, which raises no notification, so the view is told
        /// through SelectedItem and the ClearSelectionTrigger pulse. It also empties the dispatch
        /// view's list of shipment ids to reselect after a refresh.
        /// </summary>
        public void ClearSelection()
        {
            SafeTaskRun(() =>
            {
                SelectedShipmentViewModels.Clear();
                if (_selectedItem != null)
                {
                    _selectedItem = null;
                    OnPropertyChanged(nameof(SelectedItem));
                }

                // Setting false first guarantees the switch to true is a change, so the
                // notification fires even if the trigger was already true.
                ClearSelectionTrigger = false;
                ClearSelectionTrigger = true;
                DispatchViewModel.ShipmentIdsToRestoreAsSelectedAfterRefresh.Clear();
            });
        }

        /// <summary>
        /// Empties the plain-row list and its lookup but keeps both objects, and keeps the
        /// before-change snapshots, so the window can be filled again.
        /// </summary>
        public void ClearShipments()
        {
            if(_shipmentsList != null)
                _shipmentsList.Clear();
            if(_shipmentsListLookup != null)
                _shipmentsListLookup.Clear();
        }

        /// <summary>
        /// Final teardown: empties and releases the lists, lookups and view, detaches the view's
        /// filter, and releases the dispatch view model and both container lists. No member of this
        /// class creates these fields again, so members that read them afterwards find them null.
        /// </summary>
        public void ClearEvents()
        {
            if (_shipmentsList != null)
            {
                _shipmentsList.Clear();
                _shipmentsList = null;
            }

            if (_shipmentsListLookup != null)
            {
                _shipmentsListLookup.Clear();
                _shipmentsListLookup = null;
            }

            if (_shipmentsChangesListLookup != null)
            {
                _shipmentsChangesListLookup.Clear();
                _shipmentsChangesListLookup = null;
            }

            if (_filterDescriptorMembers != null)
            {
                _filterDescriptorMembers.Clear();
                _filterDescriptorMembers = null;
            }

            if (_shipmentsView != null)
            {
                _shipmentsView.ClearEvents();
                _shipmentsView.Filter = null;
                _shipmentsView = null;
            }

            DispatchViewModel = null;

            if (_deliveries != null)
            {
                _deliveries.ClearEvents();
                _deliveries = null;
            }
            if (_consignments != null)
            {
                _consignments.ClearEvents();
                _consignments = null;
            }
        }

        /// <summary>
        /// Recalculates delay colors on every row in the list snapshot, then asks both container
        /// lists to do the same for their own state.
        /// </summary>
        public void UpdateDelayColors()
        {
            SafeTaskRun(() =>
            {
                foreach (ShipmentRowViewModel shipmentRow in ShipmentListCopy)
                {
                    shipmentRow.UpdateDelayColors();
                }
                if (_deliveries != null)
                {

                    _deliveries.UpdateDelayColors();
                }
                if (_consignments != null)
                {

                    _consignments.UpdateDelayColors();
                }
            });
        }

        /// <summary>
        /// Only the rows in the list snapshot are updated; the container lists are not asked.
        /// </summary>
        public void UpdateMissingPackages()
        {
            SafeTaskRun(() =>
            {
                foreach (ShipmentRowViewModel shipmentRow in ShipmentListCopy)
                {
                    shipmentRow.UpdateMissingPackages();
                }
            });
        }

        public static void ClearData()
        {
        }

        /// <summary>
        /// Copies the list under _lock so callers can iterate while other threads add or remove
        /// rows; after ClearEvents it returns an empty list.
        /// </summary>
        public List<ShipmentRowViewModel> ShipmentListCopy
        {
            get
            {
                using (_lock.EnterScope())
                {
                    if (_shipmentsList == null)
                        return new List<ShipmentRowViewModel>();
                    return new List<ShipmentRowViewModel>(_shipmentsList);
                }
            }
        }

        /// <summary>
        /// Only queues work while visible; a hidden window leaves SummaryNeedsUpdate as it is, and
        /// the CurrentlyVisible setter queues the work later. The queue key joins a fixed text with
        /// this instance's hash code, so each window queues under its own key.
        /// </summary>
        public void UpdateSummary()
        {
            if (CurrentlyVisible)
                DispatchViewModel.BackgroundTaskWorker.Enqueue("DispatchWindowUpdateSummary" + this.GetHashCode(), LocalUpdateSummary, 1000, 10000);
        }

        /// <summary>
        /// Runs from the background worker; recalculates the total from a fresh snapshot only if
        /// the flag is still set, then clears it.
        /// </summary>
        public void LocalUpdateSummary()
        {
            if (SummaryNeedsUpdate)
            {
                _summary.Summarize(ShipmentListCopy);
                SummaryNeedsUpdate = false;

            }
        }

        /// <summary>
        /// Stored without change notification; UpdateShipment, RefreshFilter and HasActiveFilter
        /// read the field directly.
        /// </summary>
        private FilterSettings? _filter;
        public FilterSettings? Filter
        {
            get
            {
                return _filter;
            }
            set
            {
                if (_filter != value)
                {
                    _filter = value;
                }
            }
        }

        /// <summary>
        /// Writes one tab-separated line per row in the list and then one per lookup entry, each
        /// with pane and window name, container type, office and shipment ids, and the debug ids
        /// and creation times of the row and its inner shipment, so the two sections can be
        /// compared.
        /// </summary>
        public string GetDebugInformation()
        {
            StringBuilder sb = new();
            using (_lock.EnterScope())
            {
                foreach (var shipment in ShipmentListCopy)
                {
                    sb.AppendLine("Window:\t" + DispatchWindowPane.SWP_Name + "." + StateWindowWindow.SWW_Name + "\tType:\t" + shipment.ContainerType + "\tShipment:\t" + shipment.OFF_Id + "\t" + shipment.SHI_Id + "\tContainer:\t" + shipment.DebugId + "\tCreated:\t" + shipment.DebugCreateTime + "\tInner shipment:\t" + shipment.Shipment.DebugId + "\tCreated:\t" + shipment.Shipment.DebugCreateTime);
                }

                foreach (var shipment in new List<ShipmentRowViewModel>(_shipmentsListLookup.Values))
                {
                    sb.AppendLine("Window:\t" + DispatchWindowPane.SWP_Name + "." + StateWindowWindow.SWW_Name + "\tType:\t" + shipment.ContainerType + "\tShipment lookup:\t" + shipment.OFF_Id + "\t" + shipment.SHI_Id + "\tContainer:\t" + shipment.DebugId + "\tCreated:\t" + shipment.DebugCreateTime + "\tInner shipment:\t" + shipment.Shipment.DebugId + "\tCreated:\t" + shipment.Shipment.DebugCreateTime);
                }
            }
            return sb.ToString();
        }




        /// <summary>
        /// Drops any before-change snapshot first, whether or not the shipment is shown here. The
        /// ContainsKey check outside the lock is only a quick exit; TryRemove under the lock
        /// decides, so the row leaves the list once even if two threads remove together. A removal
        /// marks the summary stale and queues it.
        /// </summary>
        internal void RemoveShipment(ShipmentViewModel shipment)
        {

            _shipmentsChangesListLookup.TryRemove(shipment.SHI_Id, out _);   //Should/could be cleared at every update update-loop, otherwise we will hit the max-limit.

            if (!_shipmentsListLookup.ContainsKey(shipment))
                return;

            bool changed = false;

            using (_lock.EnterScope())
            {
                if (_shipmentsListLookup.TryRemove(shipment, out ShipmentRowViewModel? smf))
                {
                    _shipmentsList.Remove(smf);
                    changed = true;
                }
            }

            if (changed)
            {
                SummaryNeedsUpdate = true;
                UpdateSummary();
            }
        }

        /// <summary>
        /// Only rows found in the lookup are notified; shipments not shown as plain rows here are
        /// ignored.
        /// </summary>
        public void UpdateShipmentCost(ShipmentViewModel shipment)
        {
            if (_shipmentsListLookup.TryGetValue(shipment, out ShipmentRowViewModel? smf))
            {
                smf.NotifyCostFields();
            }
        }

        /// <summary>
        /// Decides whether a shipment belongs as a plain row; grouped mode always gives false.
        /// Non-consigned and consigned shipments follow their own include flag. A consignment lead
        /// is included by SWW_IncludeShipmentsConsignments or, failing that, by the extra flag when
        /// the order has consignment addresses and its from and to addresses are not both among
        /// them. Example: from is a consignment address, to is not, so it is included.
        /// </summary>
        private bool IncludeShipment(ShipmentViewModel shipment)
        {
            switch (shipment.ShipmentConsignmentType)
            {
                case ShipmentViewModel.ShipmentConsignmentTypes.NonConsigned:
                    return !SWW_GroupShipments && SWW_IncludeShipmentsNonConsigned;

                case ShipmentViewModel.ShipmentConsignmentTypes.Consiged:
                    return !SWW_GroupShipments && SWW_IncludeShipmentsConsigned;

                case ShipmentViewModel.ShipmentConsignmentTypes.Consignment:
                    if (!SWW_GroupShipments)
                    {
                        if (SWW_IncludeShipmentsConsignments)
                        {
                            return true;
                        }
                        else if (SWW_IncludeExtraShipmentsConsignments && shipment.Delivery.ConsignmentAddresses.Count > 0)
                        {
                            bool foundSender = shipment.Delivery.ConsignmentAddresses.Any(x => x.CAR_ADR_Id_Consignment == shipment.SHI_ADR_Id_From);
                            bool foundReceiver = shipment.Delivery.ConsignmentAddresses.Any(x => x.CAR_ADR_Id_Consignment == shipment.SHI_ADR_Id_To);

                            if (foundSender && foundReceiver)
                                return false;
                            else
                                return true;
                        }
                    }
                    return false;//Doesn't exist in grouped mode                 
                default:
                    return false;//Doesn't exist in non ungrouped mode
            }
        }


        /// <summary>
        /// Grouped-mode counterpart of the first two IncludeShipment cases; consignment leads and
        /// any other type are never grouped.
        /// </summary>
        public bool IncludeGroupedShipment(ShipmentViewModel shipment)
        {
            switch (shipment.ShipmentConsignmentType)
            {
                case ShipmentViewModel.ShipmentConsignmentTypes.NonConsigned:

                    return SWW_GroupShipments && SWW_IncludeShipmentsNonConsigned;

                case ShipmentViewModel.ShipmentConsignmentTypes.Consiged:
                    return SWW_GroupShipments && SWW_IncludeShipmentsConsigned;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Consigned shipments belong to the consignment list when source shipments are shown. A
        /// consignment lead belongs when source shipments are shown and its row here already has
        /// children, or when consignment or extra shipments are shown and its order's DEL_CNT_Id
        /// equals SWW_CNT_Id, where 0 accepts any. Example: SWW_CNT_Id 0 with
        /// SWW_IncludeConsignmentsShipments set accepts every lead.
        /// </summary>
        private bool IncludeConsignmentShipment(ShipmentViewModel shipment)
        {
            switch (shipment.ShipmentConsignmentType)
            {
                case ShipmentViewModel.ShipmentConsignmentTypes.Consiged:
                    return SWW_IncludeConsignmentsSourceShipments;
                case ShipmentViewModel.ShipmentConsignmentTypes.Consignment:
                    if (SWW_IncludeConsignmentsSourceShipments)
                    {
                        // The row is found by SHI_Id in a list snapshot, since the lookup only
                        // holds plain rows.
                        ShipmentRowViewModel? matchingRow = ShipmentListCopy.FirstOrDefault(x => x.SHI_Id == shipment.SHI_Id);

                        if (matchingRow != null && matchingRow.ContainerChildren.Count > 0)
                            return true;
                    }
                    return (SWW_IncludeConsignmentsShipments || SWW_IncludeConsignmentsExtraShipments) && (SWW_CNT_Id == 0 || SWW_CNT_Id == shipment.Delivery.DEL_CNT_Id);
                default:
                    return false;
            }
        }


        /// <summary>
        /// Records a member path under the current SWW_Id, creating the bag on first use; TryAdd
        /// keeps the existing bag if two callers race, and the same path may be recorded more than
        /// once.
        /// </summary>
        public void AddFilterDescriptorMembers(string member)
        {
            if (!_filterDescriptorMembers.ContainsKey(SWW_Id))
                _filterDescriptorMembers.TryAdd(SWW_Id, new ConcurrentBag<string>());

            _filterDescriptorMembers[SWW_Id].Add(member);
        }

        /// <summary>
        /// Removes the recorded paths of every key, which makes HasActiveFilterDescriptors false
        /// and stops CheckForFilterRefreshNeeded from reporting changes.
        /// </summary>
        public void ClearFilterDescriptorMembers()
        {
            _filterDescriptorMembers.Clear();
        }

        /// <summary>
        /// Snapshots a shipment that currently belongs as a plain row, before it is changed. The
        /// snapshot is a new row view model stored by SHI_Id, replacing an older one;
        /// UpdateShipment later takes it out and compares its values with the live row. Grouped
        /// windows and shipments not shown here store nothing.
        /// </summary>
        public void StoreShipmentBeforeChange(ShipmentViewModel shipment, LocalDate activeDate)
        {
            if (!StateWindowWindow.SWW_GroupShipments)
            {
                if (StateWindowWindow.SWW_IncludeShipmentsNonConsigned || StateWindowWindow.SWW_IncludeShipmentsConsigned || StateWindowWindow.SWW_IncludeShipmentsConsignments || SWW_IncludeExtraShipmentsConsignments)
                {
                    bool contained = ContainsShipment(shipment, activeDate) && IncludeShipment(shipment);
                    if (contained)
                    {
                        _shipmentsChangesListLookup[shipment.SHI_Id] = _shipmentRowViewModelFactory.Create(shipment, ShipmentRowViewModel.ContainerTypes.None, this);
                    }
                }
            }
        }

        /// <summary>
        /// Brings this window in line with one changed shipment in up to three places: plain rows
        /// when ungrouped, the delivery container list when grouped, and the consignment list when
        /// any consignment flag is set. Containment, search and filter are computed once and passed
        /// on. With multiUpdate the row caches and the summary are left to the caller; otherwise a
        /// change marks the summary stale and queues it.
        /// </summary>
        internal void UpdateShipment(ShipmentViewModel shipment, LocalDate activeDate, bool? currentlyAddingAssociatedShipment, bool multiUpdate, List<ShipmentViewModel>? associatedShipmentCandidates, ShipmentViewModel? parent)
        {

            bool contained = ContainsShipment(shipment, activeDate);
            bool isMatchingSearch = LocalMatchesSearch(shipment);
            bool isMatchingFilter = MatchesFilter(shipment, _filter);
            bool changed = false;//(PVT_Color same color that update all).

            if (!StateWindowWindow.SWW_GroupShipments)
            {
                if (StateWindowWindow.SWW_IncludeShipmentsNonConsigned || StateWindowWindow.SWW_IncludeShipmentsConsigned || StateWindowWindow.SWW_IncludeShipmentsConsignments || SWW_IncludeExtraShipmentsConsignments)
                {
                    // A shipment stays a plain row only if the status rules contain it and its
                    // consignment type is accepted; otherwise an existing row is removed.
                    bool containedCorrectContainerType = contained && IncludeShipment(shipment);
                    bool removed = false;//Loaded shipment is not contained anymore
                    bool added = false;
                    if (!containedCorrectContainerType)
                        if (_shipmentsListLookup.ContainsKey(shipment))
                        {                            
                            using (_lock.EnterScope())
                            {
                                if (_shipmentsListLookup.TryRemove(shipment, out ShipmentRowViewModel? foundShipmentSmF))
                                {//Remove from grid loaded view
                                    _shipmentsList.Remove(foundShipmentSmF);
                                    removed = true;
                                    changed = true;
                                }
                            }
                            // A removed row needs no snapshot comparison, so its snapshot is
                            // dropped.
                            _shipmentsChangesListLookup.TryRemove(shipment.SHI_Id, out _);
                        }
                    if (!removed)
                    {
                        // TryAdd under the lock settles races: if another thread added the
                        // shipment first, this new row is discarded, added stays false and the
                        // existing row is updated below instead.
                        if (containedCorrectContainerType && !_shipmentsListLookup.ContainsKey(shipment))
                        {//Add to grid loaded view
                            ShipmentRowViewModel smF = _shipmentRowViewModelFactory.Create(shipment, ShipmentRowViewModel.ContainerTypes.None, this);
                            smF.IsMatchingSearch = isMatchingSearch;
                            smF.IsMatchingFilter = isMatchingFilter;
                            if (!multiUpdate)
                                smF.UpdateCacheValues(multiUpdate);//curent date is null during multiupdate, so vm will still not be updated
                            using (_lock.EnterScope())
                            {
                                if (_shipmentsListLookup.TryAdd(shipment, smF))
                                {
                                    _shipmentsList.Add(smF, false);
                                    added = true;
                                    changed = true;
                                }
                            }
                        }
                        if (!removed && !added)
                        {
                            if (containedCorrectContainerType && _shipmentsListLookup.TryGetValue(shipment, out ShipmentRowViewModel? foundShipmentSmF))//Update plain old loaded shipment //Hmm can't we remove The editlock here? (also in normal update).
                            {//Changes will normaly be performed in all windows which is why i use my own lock, but it is only used to check if it contains and not actually updating database related data
                                // The existing row gets fresh search and filter matches. Outside a
                                // multi-update its cached values are refreshed and change
                                // notifications are raised for all properties, FilterChanged and
                                // SortingChanged, which drives live filtering and sorting of the
                                // view.
                                foundShipmentSmF.IsMatchingSearch = isMatchingSearch;
                                foundShipmentSmF.IsMatchingFilter = isMatchingFilter;
                                changed = true;
                                if (!multiUpdate)
                                {
                                    foundShipmentSmF.UpdateCacheValues(multiUpdate);//curent date is null during multiupdate, so vm will still not be updated
                                    foundShipmentSmF.OnPropertyChanged("");
                                    foundShipmentSmF.OnPropertyChanged(nameof(ShipmentRowViewModel.FilterChanged));//Should really use a better solution :(...
                                    foundShipmentSmF.OnPropertyChanged(nameof(ShipmentRowViewModel.SortingChanged));
                                    // Only while visible is the taken snapshot compared with the
                                    // live row on the members used by column filters; if one
                                    // differs, the selection is saved for restoring and only this
                                    // row is refreshed in the list.
                                    if (_shipmentsChangesListLookup.TryRemove(shipment.SHI_Id, out ShipmentRowViewModel? clonedvm) && CurrentlyVisible)
                                    {
                                        clonedvm.UpdateCacheValuesForClone();
                                        if (CheckForFilterRefreshNeeded(clonedvm, foundShipmentSmF))
                                        {
                                            StoreGridsListOfSelectedShipmentsSoWeCanRestoreItAfterRefresh();
                                            _shipmentsList.RefreshItem(foundShipmentSmF);
                                        }
                                    }
                                }
                            }                            
                        }
                    }
                    
                }
                
            }
            if (StateWindowWindow.SWW_GroupShipments)
            {
                if (StateWindowWindow.SWW_IncludeShipmentsNonConsigned || StateWindowWindow.SWW_IncludeShipmentsConsigned)
                {
                    bool containedCorrectGroupType = contained && IncludeGroupedShipment(shipment);
                    // The delivery list decides for itself whether to add, update or remove; its
                    // result only feeds the summary flag.
                    changed |= _deliveries.UpdateShipment(shipment, activeDate, containedCorrectGroupType, this, currentlyAddingAssociatedShipment, isMatchingSearch, isMatchingFilter, multiUpdate, associatedShipmentCandidates, null);
                }
            }

            if (StateWindowWindow.SWW_IncludeConsignmentsShipments || StateWindowWindow.SWW_IncludeConsignmentsSourceShipments || StateWindowWindow.SWW_IncludeConsignmentsExtraShipments)
            {
                if (shipment.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consiged && parent != null)//This occurs if it has never been loaded since the parent isn't added to the list.
                {
                    isMatchingFilter = MatchesFilter(parent, _filter);//Has to load the lead shipment since thats where all filter settings are availible.
                }
                // Membership in the consignment list uses IncludeConsignmentShipment instead of
                // the plain-row rules.
                bool containedCorrectGroupType = contained && IncludeConsignmentShipment(shipment);
                changed |= _consignments.UpdateShipment(shipment, activeDate, containedCorrectGroupType, this, currentlyAddingAssociatedShipment, isMatchingSearch, isMatchingFilter, multiUpdate, associatedShipmentCandidates, parent);

                if (shipment.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consignment)//This is a lead-shipment.
                {                
                    changed |= _consignments.RefreshConsignedShipmentsFilter(shipment, isMatchingFilter, multiUpdate); //Cause we must refresh the matching filter on the lead shipment (visibility) if one of the connected shipments changes.                    
                }
            }

            if (!multiUpdate && changed)
            {
                SummaryNeedsUpdate = true;
                UpdateSummary();
            }
        }

        /// <summary>
        /// Appends rather than replaces: ids collect in the dispatch view's list until
        /// ClearSelection empties it. Does nothing once the dispatch view model has been released.
        /// </summary>
        private void StoreGridsListOfSelectedShipmentsSoWeCanRestoreItAfterRefresh()
        {
            DispatchViewModel?.ShipmentIdsToRestoreAsSelectedAfterRefresh.AddRange(SelectedShipments.Select(s => s.SHI_Id));
        }

        /// <summary>
        /// Passes true to each row, the same flag UpdateShipment passes during multi-updates; the
        /// container lists are not asked.
        /// </summary>
        public void UpdateCacheValues() //Used when the atribute that is union all windows have changed.
        {
            SafeTaskRun(() =>
            {
                foreach (ShipmentRowViewModel smF in ShipmentListCopy)
                {
                    smF.UpdateCacheValues(true);
                }
            });
        }


        /// <summary>
        /// Maps a search mode to the window flag that opts into it. Vehicle, trailer, employee and
        /// working-session modes all share SWW_FilterOnEmployee. A multi search affects the window
        /// if any criterion that is set has its flag. Modes not listed, and All, give true.
        /// </summary>
        public bool WindowAffectedBySearchMode(ShipmentSearch search)
        {
            switch (search.SearchMode)
            {
                case ShipmentSearch.SearchModes.All:
                    return true;
                case ShipmentSearch.SearchModes.Customer:
                    return SWW_FilterOnCustomer;
                case ShipmentSearch.SearchModes.Vehicle:
                case ShipmentSearch.SearchModes.Employee:
                case ShipmentSearch.SearchModes.WorkingSession:
                case ShipmentSearch.SearchModes.VehicleWorkingSession:
                case ShipmentSearch.SearchModes.EmployeeWorkingSession:
                case ShipmentSearch.SearchModes.Trailer:
                    return SWW_FilterOnEmployee;
                case ShipmentSearch.SearchModes.Subcontractor:
                    return SWW_FilterOnSubcontractor;
                case ShipmentSearch.SearchModes.Consignment:
                    // && binds tighter than ||, so this reads: filter flag set AND (no consignment
                    // flag set OR the search is marked SelectedConsignmentView).
                    return SWW_FilterOnConsignment && (!SWW_IncludeConsignmentsShipments && !SWW_IncludeConsignmentsSourceShipments && !SWW_IncludeConsignmentsExtraShipments || search.SelectedConsignmentView);                
                case ShipmentSearch.SearchModes.Route:
                    return SWW_FilterOnRoute;
                case ShipmentSearch.SearchModes.Multi:
                    // Example: a multi search with only ROU_Id set affects the window only if
                    // SWW_FilterOnRoute is set.
                    return (search.EMP_Id != 0 && SWW_FilterOnEmployee) || (search.VHC_Id != 0 && SWW_FilterOnEmployee) || (search.VHC_Id_Trailer != 0 && SWW_FilterOnEmployee) || (search.WSE_Id != 0 && SWW_FilterOnEmployee) || (search.SCO_Id != 0 && SWW_FilterOnSubcontractor) || (search.HUB_Id != 0 && SWW_FilterOnHub) || (search.ROU_Id != 0 && SWW_FilterOnRoute);
              default:
                    return true;
            }
        }




        /// <summary>
        /// No search means every shipment matches. Text modes compare prefixes, ignoring case under
        /// the current culture; id modes need office and id to be equal. Any exception while
        /// reading shipment data is logged and the shipment counts as matching, so a row whose data
        /// cannot be read stays visible.
        /// </summary>
        public bool LocalMatchesSearch(ShipmentViewModel shi)//referenced to _serachCriteria
        {
            if (_shipmentSearch == null)
                return true;

            try
            {
                switch (_shipmentSearch.SearchMode)
                {
                    case ShipmentSearch.SearchModes.All:
                        return true;
                    case ShipmentSearch.SearchModes.Customer:
                        // Either the customer code or the customer number may start with the
                        // searched code; searching "ab" matches code "ABC1".
                        if ((shi.Delivery.Customer.CUS_CustomerCode.StartsWith(_shipmentSearch.CUS_CustomerCode, StringComparison.CurrentCultureIgnoreCase)) || (shi.Delivery.Customer.CUS_CustomerNumber.StartsWith(_shipmentSearch.CUS_CustomerCode, StringComparison.CurrentCultureIgnoreCase)))
                            return true;
                        else
                            return false;
                    case ShipmentSearch.SearchModes.CreatedBy:
                        if (_shipmentSearch.USR_Id == shi.Delivery.DEL_USR_Id_Created)
                            return true;
                        return false;
                    case ShipmentSearch.SearchModes.Route:
                        if (_shipmentSearch.ROU_OFF_Id == shi.SHI_ROU_OFF_Id && _shipmentSearch.ROU_Id == shi.SHI_ROU_Id)  //not contained in windows with no right filters
                            return true;
                        else
                            return false;
                    case ShipmentSearch.SearchModes.Subcontractor:
                        if (_shipmentSearch.SCO_OFF_Id == shi.SHI_OFF_Id_Resource && _shipmentSearch.SCO_Id == shi.SHI_SCO_Id) //not contained in windows with no rightfilters 
                            return true;
                        else
                            return false;
                    case ShipmentSearch.SearchModes.Consignment:
                        // Otherwise a consigned shipment matches by its SHI_DEL_Id_Consignment and
                        // a consignment lead by its own SHI_DEL_Id, both within the searched
                        // office.
                        if (_shipmentSearch.OFF_Id_Consignment == 0 || _shipmentSearch.DEL_Id_Consignment == 0)
                            return true;//All should be shown if non is selected
                        //Note that this must only occure in the consignment window
                        if ((shi.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consiged && _shipmentSearch.OFF_Id_Consignment == shi.OFF_Id && _shipmentSearch.DEL_Id_Consignment == shi.SHI_DEL_Id_Consignment) || (shi.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consignment && _shipmentSearch.OFF_Id_Consignment == shi.OFF_Id && _shipmentSearch.DEL_Id_Consignment == shi.SHI_DEL_Id))
                            return true;
                        else
                            return false;//Hmm this does not allow shipments from other windows to match!
                                        //Hmm, we must not be able to add shipments to the consignment if the offices are wrong.
                    case ShipmentSearch.SearchModes.Hub:
                        // Either end of the shipment may lie in the hub; a missing address gives
                        // null, which never equals the hub id.
                        if (_shipmentSearch.HUB_OFF_Id == shi.OFF_Id && ((_shipmentSearch.HUB_Id == shi.AddressFrom?.ADR_HUB_Id) || _shipmentSearch.HUB_Id == shi.AddressTo?.ADR_HUB_Id))
                            return true;
                        else
                            return false;
                    case ShipmentSearch.SearchModes.Employee:
                        if (_shipmentSearch.EMP_OFF_Id == shi.SHI_OFF_Id_Resource && _shipmentSearch.EMP_Id == shi.SHI_EMP_Id)
                            return true;
                        else
                            return false;
                    case ShipmentSearch.SearchModes.EmployeeWorkingSession:
                        // The working-session variants also accept shipments with no session,
                        // SHI_WSE_Id 0: employee 7 with session 3 matches that employee's
                        // shipments in session 3 or in none.
                        if (_shipmentSearch.EMP_OFF_Id == shi.SHI_OFF_Id_Resource && _shipmentSearch.EMP_Id == shi.SHI_EMP_Id && (shi.SHI_WSE_Id == 0 || shi.SHI_WSE_Id == _shipmentSearch.WSE_Id))
                            return true;
                        else
                            return false;
                    case ShipmentSearch.SearchModes.Vehicle:
                        if (_shipmentSearch.VHC_OFF_Id == shi.SHI_OFF_Id_Resource && _shipmentSearch.VHC_Id == shi.SHI_VHC_Id)
                            return true;
                        else
                            return false;

                    case ShipmentSearch.SearchModes.Trailer:
                        if (_shipmentSearch.VHC_OFF_Id_Trailer == shi.SHI_OFF_Id_Resource && _shipmentSearch.VHC_Id_Trailer == shi.SHI_VHC_Id_Trailer)
                            return true;
                        else
                            return false;

                    case ShipmentSearch.SearchModes.VehicleWorkingSession:
                        if (_shipmentSearch.VHC_OFF_Id == shi.SHI_OFF_Id_Resource && _shipmentSearch.VHC_Id == shi.SHI_VHC_Id && (shi.SHI_WSE_Id == 0 || shi.SHI_WSE_Id == _shipmentSearch.WSE_Id))
                            return true;
                        else
                            return false;
                    case ShipmentSearch.SearchModes.WorkingSession:
                        if (_shipmentSearch.WSE_OFF_Id == shi.SHI_OFF_Id_Resource && _shipmentSearch.WSE_Id == shi.SHI_WSE_Id)
                            return true;
                        else
                            return false;

                    case ShipmentSearch.SearchModes.FreightBill:
                        // Prefix-matches several order references, the order and shipment ids as
                        // text, the project number and CPR_Name, then each price item's
                        // PIT_ExtraId1; keyword "12" matches DEL_Id 1234.
                        if (shi.Delivery.DEL_FreightBill.StartsWith(_shipmentSearch.DEL_FreightBill, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.DEL_SenderReference.StartsWith(_shipmentSearch.DEL_FreightBill, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.DEL_ReceiverReference.StartsWith(_shipmentSearch.DEL_FreightBill, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.DEL_Id.ToString().StartsWith(_shipmentSearch.DEL_FreightBill, StringComparison.CurrentCultureIgnoreCase) || shi.SHI_Id.ToString().StartsWith(_shipmentSearch.DEL_FreightBill, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.DEL_ProjectNumber.StartsWith(_shipmentSearch.DEL_FreightBill, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.CPR_Name.StartsWith(_shipmentSearch.DEL_FreightBill, StringComparison.CurrentCultureIgnoreCase))
                            return true;

                        foreach (var p in shi.Delivery.PriceItems)
                        {
                            if (p.PIT_ExtraId1 != null && p.PIT_ExtraId1.StartsWith(_shipmentSearch.DEL_FreightBill, StringComparison.CurrentCultureIgnoreCase))
                                return true;
                        }
                        return false;

                    case ShipmentSearch.SearchModes.Generic:
                        // Adds the consignment id, customer code and customer name to the
                        // freight-bill fields, and finally each package's PAC_PackageId.
                        if (shi.Delivery.DEL_FreightBill.StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.DEL_SenderReference.StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.DEL_ReceiverReference.StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.DEL_Id.ToString().StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase) || shi.SHI_DEL_Id_Consignment.ToString().StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase) || shi.SHI_Id.ToString().StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.DEL_ProjectNumber.StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.CPR_Name.StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.Customer.CUS_CustomerCode.StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase) || shi.Delivery.Customer.CUS_Name.StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase))
                            return true;

                        foreach (var p in shi.Delivery.PriceItems)
                        {
                            if (p.PIT_ExtraId1 != null && p.PIT_ExtraId1.StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase))
                                return true;
                        }

                        foreach (var p in shi.Delivery.Packages)
                        {
                            if (p.PAC_PackageId != null && p.PAC_PackageId.StartsWith(_shipmentSearch.GenericKeyword, StringComparison.CurrentCultureIgnoreCase))
                                return true;
                        }
                        return false;

                    case ShipmentSearch.SearchModes.ShipmentId:
                        if (shi.SHI_Id == _shipmentSearch.SHI_Id)
                            return true;
                        else
                            return false;

                    case ShipmentSearch.SearchModes.OrderId:
                        if (shi.SHI_DEL_Id == _shipmentSearch.DEL_Id)
                            return true;
                        else
                            return false;

                    case ShipmentSearch.SearchModes.Multi:
                        // Every criterion that is set and enabled for this window must match; the
                        // first mismatch returns false and passing all returns true. For hubs a
                        // shipment is rejected only when neither its from nor its to address
                        // matches hub and office.
                        if (SWW_FilterOnHub && _shipmentSearch.HUB_Id != 0 && (_shipmentSearch.HUB_Id != shi.AddressFrom.ADR_HUB_Id || _shipmentSearch.HUB_OFF_Id != shi.OFF_Id) && (_shipmentSearch.HUB_Id != shi.AddressTo.ADR_HUB_Id || _shipmentSearch.HUB_OFF_Id != shi.OFF_Id))//Hmm off_Id will have to be fixed if the same hub exist in multiple branches and you can drill into other branches.
                            return false;//Don't want both AND or OR
                        if (SWW_FilterOnRoute && _shipmentSearch.ROU_Id != 0 && (_shipmentSearch.ROU_Id != shi.SHI_ROU_Id || _shipmentSearch.ROU_OFF_Id != shi.SHI_ROU_OFF_Id))
                            return false;
                        if (SWW_FilterOnSubcontractor && _shipmentSearch.SCO_Id != 0 && (_shipmentSearch.SCO_Id != shi.SHI_SCO_Id || _shipmentSearch.SCO_OFF_Id != shi.SHI_OFF_Id_Resource))
                            return false;
                        // The consignment criterion is only checked in windows that show no
                        // consignment rows.
                        if (SWW_FilterOnConsignment && !SWW_IncludeConsignmentsShipments && !SWW_IncludeConsignmentsSourceShipments && !SWW_IncludeConsignmentsExtraShipments && _shipmentSearch.DEL_Id_Consignment != 0)
                        {//A lead shipment in the consignment are allways shown if consignment is selected (cause its the parent)
                            if (shi.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consiged && _shipmentSearch.DEL_Id_Consignment != shi.SHI_DEL_Id_Consignment)
                                return false;
                            if (shi.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consignment && _shipmentSearch.DEL_Id_Consignment != shi.SHI_DEL_Id)
                                return false;
                        }
                        if (SWW_FilterOnEmployee && _shipmentSearch.EMP_Id != 0 && (_shipmentSearch.EMP_Id != shi.SHI_EMP_Id || _shipmentSearch.EMP_OFF_Id != shi.SHI_OFF_Id_Resource))
                            return false;
                        if (SWW_FilterOnEmployee && _shipmentSearch.VHC_Id != 0 && (_shipmentSearch.VHC_Id != shi.SHI_VHC_Id || _shipmentSearch.VHC_OFF_Id != shi.SHI_OFF_Id_Resource))
                            return false;
                        if (SWW_FilterOnEmployee && _shipmentSearch.VHC_Id_Trailer != 0 && (_shipmentSearch.VHC_Id_Trailer != shi.SHI_VHC_Id_Trailer || _shipmentSearch.VHC_OFF_Id_Trailer != shi.SHI_OFF_Id_Resource))
                            return false;
                        else
                            return true;
                    default:
                        return false;//Should not be executed
                }
            }
            catch (Exception ex)//Hmm, safefilter is SMEP
            {
                _cyritiaLogger.LogError(ex, "LocalMathesSearch(), Mode:" + _shipmentSearch?.SearchMode + ", SHI_Id: " + shi?.SHI_Id + ", DEL_Id: " + (shi?.Delivery?.DEL_Id.ToString() ?? "NULL") + ", CUS_Id: " + (shi?.Delivery?.Customer?.CUS_Id.ToString() ?? "NULL"));
                return true;
            }
        }

        /// <summary>
        /// Rejects shipments that no window may show: scheduled templates, revoked dispatch,
        /// trashed shipments and invalid orders or shipments. It reads no window settings, so it is
        /// static.
        /// </summary>
        public static bool StrictContainsShipment(ShipmentViewModel shi)
        {
            if (shi.Delivery.DEL_ScheduledTemplate)
                return false;
            if (shi.Delivery.DEL_DispatchRevoked)
                return false;
            if (shi.SHI_Trashed)
                return false;
            if (!shi.Delivery.DEL_ValidOrder)
                return false;
            if (!shi.SHI_ValidOrder)
                return false;
            return true;
        }

        /// <summary>
        /// A shipment is contained when it passes the strict checks, matches at least one include
        /// rule and matches no exclude rule. Example: with include rules A and B and exclude rule
        /// C, a shipment matching B and C is not contained. For an order with a positive
        /// DEL_CNT_Id, an include rule can also match through any child of the shipment's row in
        /// this window.
        /// </summary>
        public bool ContainsShipment(ShipmentViewModel shi, LocalDate activeDate)
        {            
            if (!StrictContainsShipment(shi))
                return false;

            bool contained = false;
            foreach (var swt in StateWindowWindow.StateWindowWindowStatuses.Where(s => !s.SWT_Exclude))
            {
                if (ContainsShipment(shi, swt, activeDate))
                {
                    contained = true;
                    break;
                }
                //Consignment shipments aren't direct connected to state window window status
                if (shi.Delivery.DEL_CNT_Id != 0 && shi.Delivery.DEL_CNT_Id > 0)
                {
                    //Doesn't contain non consigned shipments, however, we have to find it via the consignment
                    ShipmentRowViewModel? matchingRow = ShipmentListCopy.FirstOrDefault(x => x.SHI_Id == shi.SHI_Id);
                    // The children are read under their SyncRoot so the child list cannot change
                    // while it is walked; the break leaves only the child loop.
                    if (matchingRow != null && matchingRow.ContainerChildren.Count > 0)
                    {
                        lock (matchingRow.ContainerChildren.SyncRoot)
                        {
                            foreach (var child in matchingRow.ContainerChildren)
                            {
                                if (ContainsShipment(child.Shipment, swt, activeDate))
                                {
                                    contained = true;
                                    break;
                                }
                            }                        
                        }
                    }
                }                
            }
            if (!contained)
                return false;
            // Exclude rules are only checked after an include rule matched, and any matching
            // exclude rule wins.
            foreach (var swt in StateWindowWindow.StateWindowWindowStatuses.Where(s => s.SWT_Exclude))
            {
                if (ContainsShipment(shi, swt, activeDate))
                    return false;
            }
            return contained;
        }

        /// <summary>
        /// Tests one status rule. The office must match, and every selection list with entries must
        /// contain the shipment's value; an empty list accepts all. REG and TRA lists accept either
        /// the shipment's or the order's id. Subcontractor and hub lists hold id and office pairs
        /// in which office 0 accepts any office. Delivery options and dates are checked last.
        /// </summary>
        public bool ContainsShipment(ShipmentViewModel shi, StateWindowWindowStatus swt, LocalDate activeDate)
        {
            int compare = 0;
            if (shi.OFF_Id != swt.OFF_Id)
                return false;
            if (swt.STS_Selections.Count > 0 && !swt.STS_Selections.Contains(shi.SHI_STS_Id))
                return false;
            if (swt.STS_Delivery_Selections.Count > 0 && !swt.STS_Delivery_Selections.Contains(shi.Delivery.DEL_STS_Id))
                return false;
            if (swt.STY_Selections.Count > 0 && !swt.STY_Selections.Contains((int)shi.SHI_STY_Id))
                return false;
            if (swt.PVT_Selections.Count > 0 && !swt.PVT_Selections.Contains(shi.Delivery.DEL_PVT_Id))
                return false;
            if (swt.PST_Selections.Count > 0 && !swt.PST_Selections.Contains(shi.Delivery.DEL_PST_Id))
                return false;
            if (swt.REG_Selections.Count > 0 && !swt.REG_Selections.Contains(shi.SHI_REG_Id) && !swt.REG_Selections.Contains(shi.Delivery.DEL_REG_Id))
                return false;
            if (swt.TRA_Selections.Count > 0 && !swt.TRA_Selections.Contains(shi.SHI_TRA_Id) && !swt.TRA_Selections.Contains(shi.Delivery.DEL_TRA_Id))
                return false;
            if (swt.CUS_Selections.Count > 0 && !swt.CUS_Selections.Contains(shi.Delivery.DEL_CUS_Id))
                return false;
            if (swt.SCO_Selections.Count > 0)
            {
                bool contained = false;
                foreach (var (SCO_Id, OFF_Id) in swt.SCO_Selections)//Note that the main office of the subcontractor is probably what the shipment will contain
                {
                    if ((OFF_Id == 0 || shi.SHI_OFF_Id_Resource == OFF_Id) && SCO_Id == shi.SHI_SCO_Id)//Hmm doesn't all relative columns containing the SCO_OFF_Id use OFF_Id_Worked_By_Developer_Office?
                    {
                        contained = true;
                        break;
                    }
                }
                if (!contained)
                    return false;
            }
            if (swt.HUB_From_Selections.Count > 0)
            {
                bool contained = false;
                foreach (var (HUB_Id, OFF_Id) in swt.HUB_From_Selections)
                {
                    // Example: a pair of hub 4 and office 0 accepts any shipment whose from
                    // address has hub 4.
                    if((OFF_Id == 0 || shi.AddressFrom.OFF_Id == OFF_Id) && HUB_Id == shi.AddressFrom.ADR_HUB_Id)
                    {
                        contained = true;
                        break;
                    }
                }
                if (!contained)
                    return false;
            }
            if (swt.HUB_To_Selections.Count > 0)
            {
                bool contained = false;
                foreach (var (HUB_Id, OFF_Id) in swt.HUB_To_Selections)
                {
                    if ((OFF_Id == 0 || shi.AddressTo.OFF_Id == OFF_Id) && HUB_Id == shi.AddressTo.ADR_HUB_Id)
                    {
                        contained = true;
                        break;
                    }
                }
                if (!contained)
                    return false;
            }            
            if (swt.HUB_Any_Selections.Count > 0)
            {
                bool contained = false;
                foreach (var (HUB_Id, OFF_Id) in swt.HUB_Any_Selections)
                {
                    // The office may match either address and the hub may match either address;
                    // the two matches need not come from the same end.
                    if ((OFF_Id == 0 || shi.AddressTo.OFF_Id == OFF_Id || shi.AddressFrom.OFF_Id == OFF_Id) && (HUB_Id == shi.AddressTo.ADR_HUB_Id || HUB_Id == shi.AddressFrom.ADR_HUB_Id))
                    {
                        contained = true;
                        break;
                    }
                }
                if (!contained)
                    return false;
            }
            // At least one of the order's delivery options must be in the selection.
            if (swt.DEO_Selections.Count > 0)
            {
                bool contained = false;
                foreach (var v in shi.Delivery.DeliveryDeliveryOptions)
                {
                    if (swt.DEO_Selections.Contains(v.DDO_DEO_Id))
                    {
                        contained = true; break;
                    }
                }
                if (!contained)
                    return false;
            }
            // Unless the rule allows incomplete options, an order with any option that the cache
            // marks as expecting completion and that is not completed is excluded; options not
            // found in the cache are ignored.
            if (!swt.SWT_IncludeIncompleteDeliveryOptions)
            {
                foreach (var v in shi.Delivery.DeliveryDeliveryOptions)
                {
                    DeliveryOption? d = _cache.DeliveryOptions.GetSingle(v.OFF_Id, v.DDO_DEO_Id, true);
                    if (d != null && d.DEO_ExpectsCompletion && !v.DDO_Completed)
                        return false;
                }
            }

            // The shipment date or the order date, as the dispatch setting chooses, is compared
            // with the active date; the three rule flags then allow past, present or future.
            // Example: a date before the active date gives compare < 0 and needs SWT_Past.
            if (DispatchViewModel.DispatchSetting.SWG_UseShipmentDate)
                compare = shi.ShipmentOrOrderDate.CompareTo(activeDate.ToDateTime());
            else
                compare = shi.Delivery.DEL_OrderDate.CompareTo(activeDate.ToDateTime());

            if (compare < 0 && swt.SWT_Past == false)//Order date is before now.
                return false;
            if (compare > 0 && swt.SWT_Future == false)
                return false;
            if (compare == 0 && swt.SWT_Present == false)
                return false;
            return true;
        }


        /// <summary>
        /// No filter, or a window that does not honour filters, matches everything; otherwise the
        /// filter object decides.
        /// </summary>
        public bool MatchesFilter(ShipmentViewModel shi, FilterSettings? filter)
        {
            if (filter == null)
                return true;//so matching Filter is set to true in the SmF.
            if (!SWW_FilterOnFilter)
                return true;

            return filter.MatchesFilter(shi);
        }


        /// <summary>
        /// For every member this window filters on, compares the snapshot's value with the live
        /// row's. Null on both sides counts as equal and null on one side as different; otherwise
        /// Equals decides. No recorded members, or any exception while reading, means no refresh.
        /// </summary>
        private bool CheckForFilterRefreshNeeded(ShipmentRowViewModel cloned, ShipmentRowViewModel vm)//Should be reference to vm... but its not, so we just copy the code for getting the values in vm.
        {
            if (_filterDescriptorMembers.IsEmpty || !_filterDescriptorMembers.TryGetValue(SWW_Id, out ConcurrentBag<string>? members))
                return false;

            try
            {
                foreach (var member in members)
                {
                    var o1 = GetValueFromMember(cloned, member);
                    var o2 = GetValueFromMember(vm, member);

                    if (o1 == null && o2 == null)
                        continue;
                    if ((o1 == null && o2 != null) || (o1 != null && o2 == null))
                        return true;
                    if (!o2!.Equals(o1))//cant happen
                        return true;
                }
                return false;
            }
            catch (Exception)//One member runs method with debugging.
            {
                return false;
            }
        }



        /// <summary>
        /// Resolves a dotted binding path by reflection one segment at a time, trying a public
        /// property, then a public field. A segment matching neither leaves the current object and
        /// the walk goes on; a null stops it. If no column has that binding path, the object passed
        /// in is returned unchanged. Example: "Shipment.SHI_Id" reads the row's Shipment, then its
        /// SHI_Id.
        /// </summary>
        private object? GetValueFromMember(object? lookupObj, string member)
        {
            var col = Columns.FirstOrDefault(c => c.BindingPath == member);
            if (col != null)//should allways find it
            {
                var members = col.BindingPath.Split('.');

                for (int i = 0; i < members.Length; i++)
                {
                    if (lookupObj == null)
                        break;
                    PropertyInfo? pi = lookupObj.GetType().GetProperty(members[i]);
                    if (pi != null)
                        lookupObj = pi.GetValue(lookupObj);
                    else
                    {
                        FieldInfo? fi = lookupObj.GetType().GetField(members[i]);
                        if (fi != null)
                            lookupObj = fi.GetValue(lookupObj);
                    }

                }
            }
            return lookupObj;
        }


        /// <summary>
        /// Right-aligns the listed columns and, for any other column, a fixed set of numeric ids
        /// and id ranges; everything else is left-aligned. Example: an id of 52 lies in 50 to 55
        /// and is right-aligned.
        /// </summary>
        private static GridTextAlignment GetTextAlignment(Tables.SWC_StateWindowColumn SWC_Id)
        {
            switch (SWC_Id)
            {
                case Tables.SWC_StateWindowColumn.DmsConfirmedRegNo:
                case Tables.SWC_StateWindowColumn.DmsConfirmedModel:
                case Tables.SWC_StateWindowColumn.DmsConfirmedChassi:
                case Tables.SWC_StateWindowColumn.DmsConfirmedKm:
                case Tables.SWC_StateWindowColumn.DmsConfirmedOwner:
                case Tables.SWC_StateWindowColumn.GarageOrderFromAdrName1:

                case Tables.SWC_StateWindowColumn.Delays:
                case Tables.SWC_StateWindowColumn.ValueInformation:
                case Tables.SWC_StateWindowColumn.WeeklyWorkingHours:
                case Tables.SWC_StateWindowColumn.MonthlyWorkingDays:
                case Tables.SWC_StateWindowColumn.GarageOrderCustomerReference:
                case Tables.SWC_StateWindowColumn.DmsConfirmedColor:

                case Tables.SWC_StateWindowColumn.PackagesTotalDim1:
                case Tables.SWC_StateWindowColumn.PackagesTotalDim2:
                case Tables.SWC_StateWindowColumn.PackagesTotalDim3:

                case Tables.SWC_StateWindowColumn.CalculationWeight:
                case Tables.SWC_StateWindowColumn.ActualDimLength:
                case Tables.SWC_StateWindowColumn.ActualDimWidth:
                case Tables.SWC_StateWindowColumn.ActualDimHeight:
                case Tables.SWC_StateWindowColumn.ActualDimHasLoadingMeters:
                case Tables.SWC_StateWindowColumn.ActualDimLoadingMeters:
                case Tables.SWC_StateWindowColumn.OrderedDimLength:
                case Tables.SWC_StateWindowColumn.OrderedDimWidth:
                case Tables.SWC_StateWindowColumn.OrderedDimHeight:
                case Tables.SWC_StateWindowColumn.OrderedDimHasLoadingMeters:
                case Tables.SWC_StateWindowColumn.OrderedDimLoadingMeters:
                    return GridTextAlignment.Right;
                default:
                    int id = (int)SWC_Id;
                    if ((id >= 30 && id <= 34) || id == 36 || (id >= 50 && id <= 55) || id == 79 || (id >= 81 && id <= 84) || (id >= 97 && id <= 101) || (id >= 114 && id <= 119) || (id >= 133 && id <= 142) || id == 189 || id == 190 || (id >= 194 && id <= 198) || (id >= 206 && id <= 217) || id == 238 || (id >= 254 && id <= 258))
                        return GridTextAlignment.Right;
                    return GridTextAlignment.Left;
            }
        }

        /// <summary>
        /// Binds a column's cell colors to row properties chosen by its color type, taken from
        /// SWK_SWU_Id or, when that is 0, from the column definition's SWC_SWU_Id. Types that set
        /// only a background keep DefaultForeColor. When a binding gives null, the column's
        /// fallback color is used, then the dispatch setting's shipment color, then black on white.
        /// </summary>
        private void SetColors(GridViewColumnData gvcd, DispatchWindowColumnViewModel col)
        {
            Color fore = DispatchViewModel.DispatchSetting?.SWG_ForeColorShipment ?? Colors.Black;
            Color back = DispatchViewModel.DispatchSetting?.SWG_BackColorShipment ?? Colors.White;

            string backBinding = "DefaultBackColor";
            string foreBinding = "DefaultForeColor";
            int id = col.SWK_SWU_Id == 0 ? col.StateWindowColumn.SWC_SWU_Id : col.SWK_SWU_Id;
            switch ((Tables.SWU_StateWindowColumnColorType)id)
            {
                case Tables.SWU_StateWindowColumnColorType.PreStatus:
                    foreBinding = "PST_Color";
                    backBinding = "PST_BackGroundColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.PreviousStatus:
                    foreBinding = "PVT_Color";
                    backBinding = "PVT_BackGroundColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Status:
                    backBinding = "STS_Color";
                    break;
                case Tables.SWU_StateWindowColumnColorType.StatusDelivery:
                    backBinding = "STS_ColorDelivery";
                    break;

                case Tables.SWU_StateWindowColumnColorType.Pickup:
                    backBinding = "NextStatusDateTimeColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.LastPickupDateTime:
                    backBinding = "LatestPickupDateTimeColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.LastDeliveryDateTime:
                    backBinding = "LatestDeliveryDateTimeColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Dms:
                    foreBinding = "DMS_ForeColor";
                    backBinding = "DMS_BackColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.GeoZoneFrom:
                    backBinding = "GZO_ColorFrom";
                    break;
                case Tables.SWU_StateWindowColumnColorType.GeoZoneTo:
                    backBinding = "GZO_ColorTo";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Customer:
                    foreBinding = "CUS_ForeColor";
                    backBinding = "CUS_BackColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Transport:
                    foreBinding = "TRA_ForeColor";
                    backBinding = "TRA_BackColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.OrderDateTime:
                    backBinding = "OrderDateColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.ShipmentDateTime:
                    backBinding = "ShipmentDateColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Suggestion:
                    foreBinding = "SuggestionForeColor";
                    backBinding = "SuggestionBackColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.MissingPackages:
                    foreBinding = "MissingPackagesForeColor";
                    backBinding = "MissingPackagesBackColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.ShipmentStatus:
                    foreBinding = "SSS_ForeColor";
                    backBinding = "SSS_BackColor";
                    break;

                // Dotted bindings read the status color of a related shipment, or a value of the
                // order behind the row.
                case Tables.SWU_StateWindowColumnColorType.PickupShipment:
                    backBinding = "PickupShipment.STS_Color";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Linehaul1Shipment:
                    backBinding = "Linehaul1Shipment.STS_Color";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Linehaul2Shipment:
                    backBinding = "Linehaul2Shipment.STS_Color";
                    break;
                case Tables.SWU_StateWindowColumnColorType.DeliveryShipment:
                    backBinding = "DeliveryShipment.STS_Color";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Linehaul3Shipment:
                    backBinding = "Linehaul3Shipment.STS_Color";
                    break;

                case Tables.SWU_StateWindowColumnColorType.Linehaul4Shipment:
                    backBinding = "Linehaul4Shipment.STS_Color";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Linehaul5Shipment:
                    backBinding = "Linehaul5Shipment.STS_Color";
                    break;
                case Tables.SWU_StateWindowColumnColorType.Linehaul6Shipment:
                    backBinding = "Linehaul6Shipment.STS_Color";
                    break;

                case Tables.SWU_StateWindowColumnColorType.PointToPointShipment:
                    backBinding = "PointToPointShipment.STS_Color";
                    break;
                case Tables.SWU_StateWindowColumnColorType.OrderLatestPickupDateTime:
                    backBinding = "OrderLatestPickupDateTimeColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.OrderLatestDeliveryDateTime:
                    backBinding = "OrderLatestDeliveryDateTimeColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.QuerySet:
                    backBinding = "Shipment.Delivery.QuerySetBackground";
                    break;
                case Tables.SWU_StateWindowColumnColorType.NumberOfScannedPackages:
                    foreBinding = "NumberOfScannedPackagesForeColor";
                    backBinding = "NumberOfScannedPackagesBackColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.NumberOfUnscannedPackages:
                    foreBinding = "NumberOfUnscannedPackagesForeColor";
                    backBinding = "NumberOfUnscannedPackagesBackColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.DeliveryCreateType:
                    backBinding = "Shipment.Delivery.DeliveryCreateTypeBackground";
                    break;
                case Tables.SWU_StateWindowColumnColorType.BefileredPickupTime:
                    backBinding = "AutomaticOrEstimatedPickupTimeColor";
                    break;
                case Tables.SWU_StateWindowColumnColorType.BefileredDeliveryTime:
                    backBinding = "AutomaticOrEstimatedDeliveryTimeColor";
                    break;

            }

            // Both values pass through a converter from MAUI colors to System.Drawing colors, the
            // type the column definition holds.
            gvcd.Background = new ValueOrBinding<System.Drawing.Color>() { Binding = backBinding, TargetNullValue = col.SWK_FallbackBackColor ?? back, Converter = Converters.FromMauiColorToSdDrawingColorConverter };
            gvcd.Foreground = new ValueOrBinding<System.Drawing.Color>() { Binding = foreBinding, TargetNullValue = col.SWK_FallbackForeColor ?? fore, Converter = Converters.FromMauiColorToSdDrawingColorConverter };
        }

        /// <summary>
        /// Picks the row property that supplies the font style: pickup and delivery date and time
        /// columns read it from the row's Shipment, order-level pickup columns from FirstShipment,
        /// order-level delivery columns from LastShipment, and every other column binds FontStyle
        /// on the row.
        /// </summary>
        private static void SetFontStyle(GridViewColumnData gvcd, DispatchWindowColumnViewModel col)
        {
            string binding = "FontStyle";
            switch (col.SWK_SWC_Id)
            {
                case Tables.SWC_StateWindowColumn.EarliestPickupDate:
                    binding = "Shipment.EarliestPickupDateFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.LatestPickupDate:
                    binding = "Shipment.LatestPickupDateFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.EarliestDeliveryDate:
                    binding = "Shipment.EarliestDeliveryDateFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.LatestDeliveryDate:
                    binding = "Shipment.LatestDeliveryDateFontStyle";
                    break;

                case Tables.SWC_StateWindowColumn.EarliestPickupTime:
                    binding = "Shipment.EarliestPickupTimeFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.LatestPickupTime:
                    binding = "Shipment.LatestPickupTimeFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.EarliestDeliveryTime:
                    binding = "Shipment.EarliestDeliveryTimeFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.LatestDeliveryTime:
                    binding = "Shipment.LatestDeliveryTimeFontStyle";
                    break;

                case Tables.SWC_StateWindowColumn.LatestTimeNextStatus:
                    binding = "Shipment.LatestTimeNextStatusFontStyle";
                    break;

                case Tables.SWC_StateWindowColumn.OrderLatestPickupDate:
                    binding = "FirstShipment.LatestPickupDateFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.OrderLatestPickupTime:
                    binding = "FirstShipment.LatestPickupTimeFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.OrderEarliestPickupDate:
                    binding = "FirstShipment.EarliestPickupDateFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.OrderEarliestPickupTime:
                    binding = "FirstShipment.EarliestPickupTimeFontStyle";
                    break;

                case Tables.SWC_StateWindowColumn.OrderLatestDeliveryDate:
                    binding = "LastShipment.LatestDeliveryDateFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.OrderLatestDeliveryTime:
                    binding = "LastShipment.LatestDeliveryTimeFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.OrderEarliestDeliveryDate:
                    binding = "LastShipment.EarliestDeliveryDateFontStyle";
                    break;
                case Tables.SWC_StateWindowColumn.OrderEarliestDeliveryTime:
                    binding = "LastShipment.EarliestDeliveryTimeFontStyle";
                    break;
            }

            gvcd.FontStyle = new ValueOrBinding<GridFontStyles>() { Binding = binding };
        }





        /// <summary>
        /// Builds the grid column definitions: one frozen row-header column first, then one generic
        /// column per column view model that has a binding path, in Columns order. Office
        /// attributes can switch off colors, text alignment, font weight, font style and margins.
        /// The result replaces GridColumns in one assignment, raising a single change notification.
        /// </summary>
        public void LoadGridColumns()
        {
            var gridColumns = new List<GridViewColumnData>();
            // found is true only when no column has a sort order; in that case the first bound
            // column gets the sort marker.
            bool? found = true;

            foreach (var c in Columns)
            {
                if (c.SCW_SortOrder != null)
                {
                    found = false;
                    break;
                }
            }

            // The row header shows the grouping glyph and runs ExpandCollapseRowCommand with the
            // row as parameter; it is read-only, frozen, not resizable and skipped by copy and
            // paste.
            var gvcdRow = new GridViewColumnData
            {
                DisplayColumnType = GridViewColumnData.ColumnTypes.RowHeader,
                ContentGeometry = new ValueOrBinding<string>
                {
                    Binding = "GroupingGeometryPath",
                    Converter = Converters.ShipmentRowViewModelGroupingGeometryConverter
                },
                Command = new ValueOrBinding<System.Windows.Input.ICommand>()
                {
                    Binding = "DataContext.ExpandCollapseRowCommand",//no relative path, since datacontext is stored in cell, and not in row header
                    CommandSourceData = new CommandSourceData
                    {
                        CommandSourceType = CommandSourceTypes.SyncFusionGridPadreContext
                    },
                    SetDataContextAsCommandParameter = true
                },
                Header = new ValueOrBinding<object>
                {
                    Value = _dispatchWindowColumnViewModelFactory.Create(this, new StateWindowWindowColumn() { SWK_SWC_Id = 0 })//Empty column to enable space so filter popup is displayed at the correct position.
                },
                IsReadOnly = new ValueOrBinding<bool> { Value = true },
                IsFrozen = true,
                IsResizable = false,
                CellStyleBasedOn = "cellRowHeaderTemplate",
                HeaderCellStyleBasedOn = "columnTemplate",
                Margin = new GridThickness(0),
                HorizontalAlignment = GridHorizontalAlignment.Stretch,
                VerticalAlignment = GridVerticalAlignment.Stretch,
                IgnoreCopyPaste = true
            };
            gridColumns.Add(gvcdRow);

            foreach (var col in Columns)
            {
                // Columns without a binding path get no grid column but stay in Columns.
                if (!string.IsNullOrEmpty(col.BindingPath))
                {
                    // The width is the saved SCW_Width when present, otherwise the column default
                    // SWK_Width; the column view model serves as both header content and size
                    // handler.
                    var gvcd = new GridViewColumnData
                    {
                        DisplayColumnType = GridViewColumnData.ColumnTypes.GenericColumn,
                        IsReadOnly = new ValueOrBinding<bool> { Value = true },
                        Width = col.SCW_Width != null ? (double)col.SCW_Width : col.SWK_Width,
                        Header = new ValueOrBinding<object>
                        {
                            Value = col
                        },
                        ColumnSizeHandler = col
                    };

                    if (col.GridFilterOperator != null)//Hmm, equals isn't really used (see the contains.. also in serversql., GridViewColumnData.FilterOperator.Contains GridViewColumnData.FilterOperator.Empty
                    {
                        // Empty and blank operators take no value, so their filter gets a null
                        // value; other operators only produce a filter when a saved value exists,
                        // so Contains with an empty value gives no filter.
                        bool filterValueUsed = col.GridFilterOperator.Value == GridViewColumnData.FilterOperator.IsEmpty ||
                        col.GridFilterOperator.Value == GridViewColumnData.FilterOperator.IsNotEmpty ||
                        col.GridFilterOperator.Value == GridViewColumnData.FilterOperator.IsBlank ||
                        col.GridFilterOperator.Value == GridViewColumnData.FilterOperator.IsNotBlank;

                        if (filterValueUsed || !String.IsNullOrEmpty(col.SWK_GridFilterValue))
                        {
                            gvcd.GridFilters = new List<GridViewColumnData.GridFilterDefinitions>()
                            {
                                new GridViewColumnData.GridFilterDefinitions()
                                {
                                    FilterValue = filterValueUsed ? null : col.SWK_GridFilterValue,
                                    FilterOperator = col.GridFilterOperator.Value
                                }
                            };
                        }
                    }

                    // Each feature is skipped when the dispatch view's office carries the matching
                    // attribute.
                    if (!_cache.RoutingAttributesCache.ContainsOfficeAttribute(DispatchViewModel.OFF_Id, "Dispatch.NoColor"))
                    {
                        SetColors(gvcd, col);
                    }

                    if (!_cache.RoutingAttributesCache.ContainsOfficeAttribute(DispatchViewModel.OFF_Id, "Dispatch.NoTextAlignment"))
                    {
                        gvcd.TextAlignment = new ValueOrBinding<GridTextAlignment>() { Value = GetTextAlignment(col.SWK_SWC_Id) };
                    }

                    gvcd.IsFilterable = true;

                    if (!_cache.RoutingAttributesCache.ContainsOfficeAttribute(DispatchViewModel.OFF_Id, "Dispatch.NoFontWeight"))
                    {
                        // Font weight binds to group and changed bold together, changed only,
                        // grouped only, or stays unset when both settings are off.
                        if (SWW_GroupedBold && DispatchViewModel.DispatchSetting.SWG_ChangedShipmentsBold)
                        {
                            gvcd.FontWeight = new ValueOrBinding<GridFontWeight>() { Binding = "FontWeightGroupOrChangedBold" };
                        }
                        else if (DispatchViewModel.DispatchSetting.SWG_ChangedShipmentsBold)
                        {
                            gvcd.FontWeight = new ValueOrBinding<GridFontWeight>() { Binding = "FontWeightChangedBold" };
                        }
                        else if (SWW_GroupedBold)
                        {
                            gvcd.FontWeight = new ValueOrBinding<GridFontWeight>() { Binding = "FontWeightGroupBold" };
                        }
                    }

                    if (!_cache.RoutingAttributesCache.ContainsOfficeAttribute(DispatchViewModel.OFF_Id, "Dispatch.NoFontStyle"))
                    {
                        SetFontStyle(gvcd, col);
                    }

                    gvcd.CellStyleBasedOn = "cellTemplate";
                    gvcd.HeaderCellStyleBasedOn = "columnTemplate";

                    string? stringformat = col.StringFormat;
                    // Wraps a bare format such as "N2" into "{0:N2}"; a format already starting
                    // with "{0:" is kept as it is.
                    if (stringformat != null && !stringformat.StartsWith("{0:"))
                        stringformat = "{0:" + stringformat + "}";

                    gvcd.DisplayValue = new ValueOrBinding<object>()
                    {
                        Binding = col.BindingPath,
                        StringFormat = stringformat,
                        BindingMode = GridBindingMode.OneWay
                    };

                    gvcd.SortMemberPath = col.SortMemberPath;//Though we use a customsort file, syncfusion uses sortmemberpath to find columnsortingtrigger which we use i ShipmentRowViewModel.CustomSort()
                    gvcd.FilterMemberPath = col.BindingPath;
                    gvcd.IsCustomSortingEnabled = true;


                    // The two expected garage-order columns also show their value as a tooltip,
                    // using the same format.
                    switch (col.SWK_SWC_Id)
                    {
                        case Tables.SWC_StateWindowColumn.ExpectedGarageOrderPickup:
                        case Tables.SWC_StateWindowColumn.ExpectedGarageOrderDelivery:
                            gvcd.Tooltip = new ValueOrBinding<string>()
                            {
                                Binding = col.BindingPath,
                                StringFormat = stringformat,
                                BindingMode = GridBindingMode.OneWay
                            };
                            break;
                    }

                    if (!_cache.RoutingAttributesCache.ContainsOfficeAttribute(DispatchViewModel.OFF_Id, "Dispatch.NoMargin"))
                    {
                        gvcd.Margin = new GridThickness(1);
                    }

                    gvcd.Tag = col;
                    // Every column with a saved sort order gets a marker; with none saved only the
                    // first bound column does, because found is cleared after its first use.
                    if (col.SCW_SortOrder != null || found == true)
                    {
                        found = false;
                        if (col.SCW_SortDescending == true)
                            gvcd.SortingState = GridSortingState.Descending;
                        else
                            gvcd.SortingState = GridSortingState.Ascending;
                    }

                    gridColumns.Add(gvcd);
                }
            }
            GridColumns = gridColumns;
        }

        private List<GridViewColumnData> _gridColumns;
        public List<GridViewColumnData> GridColumns
        {
            get
            {
                return _gridColumns;
            }
            set
            {
                if (_gridColumns != value)
                {
                    _gridColumns = value;
                    OnPropertyChanged(nameof(GridColumns));
                }
            }
        }


        private ICommand? _expandCollapseRowCommand;
        public ICommand? ExpandCollapseRowCommand
        {
            get
            {
                if (_expandCollapseRowCommand == null)
                    _expandCollapseRowCommand =
                        new RelayCommand(param => ExpandCollapseRow(param),
                        param => CanExpandCollapseRow);

                return _expandCollapseRowCommand;
            }
        }

        /// <summary>
        /// Toggles expansion only for container rows with more than one child or for consignment
        /// leads, so a group of one stays as it is. The re-sort event is raised on every call, also
        /// when the parameter is not a row, with the row or null as sender.
        /// </summary>
        public void ExpandCollapseRow(object? param)
        {
            //This is used as the starting point for context menus so we can see if the context menu is on a shipment or consignment.

            ShipmentRowViewModel? srvm = param as ShipmentRowViewModel;
            if (srvm != null && srvm.IsContainer)
            {
                if (srvm.ContainerChildren.Count > 1 || srvm.Shipment.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consignment)
                    srvm.IsExpanded = !srvm.IsExpanded;
            }
            dataGrid1_ReApplySort?.Invoke(srvm, EventArgs.Empty);
        }

        public static bool CanExpandCollapseRow//Used to control if a command can be used to execute
        {
            get
            {
                return true;
            }
        }


        public event EventHandler SelectNextItemCell;
        public event EventHandler? RestoreFocusShipmentGrid;
        public event EventHandler? dataGrid1_ReApplySort; //Used in Code-Behind

        public void RaiseSelectNextItemCellEvent()
        {
            SelectNextItemCell(this, EventArgs.Empty);
        }

        public void RaiseRestoreFocusShipmentGridEvent()
        {
            RestoreFocusShipmentGrid?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Runs the action on the calling thread, or on the thread pool when forced or when the
        /// default office carries the concurrency-test attribute. Either way exceptions are logged
        /// and not rethrown, so callers see no failure; in the thread-pool case the caller also
        /// returns before the work is done.
        /// </summary>
        void SafeTaskRun(System.Action a, bool forceAsync = false)
        {
            if(_cache.RoutingAttributesCache.ContainsOfficeAttribute(_globalData.OFF_Id_Default, "Dispatch.ConcurrencyTest") || forceAsync)
                Task.Run(() =>
                {
                    try
                    {
                        a();
                    }
                    catch (Exception ex)//Hmm every other is run on a Task.which are not async should have similar try-catch.. or not since this might hide an exception that causes incorrect data to process.
                    {
                        _cyritiaLogger.LogError(ex);
                    }
                });
            else
            {
                try
                {
                    a();
                }
                catch (Exception ex)//Hmm every other is run on a Task.which are not async should have similar try-catch.. or not since this might hide an exception that causes incorrect data to process.
                {
                    _cyritiaLogger.LogError(ex);
                }
            }
        }

        /// <summary>
        /// Hands the dispatch view model a copy of this window's selection, so later changes here
        /// do not alter it.
        /// </summary>
        public void SetDispatchSelectedShipmentsToCurrentTab()
        {
            DispatchViewModel.SelectedShipments = SelectedShipments;
        }
    }    
}
