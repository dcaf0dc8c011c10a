/*
 * Runs a ferry booking screen for one selected date. It merges saved ferry bookings with unsaved
 * placeholders for active departures whose schedule runs that day, then filters them by
 * subcontractor checkboxes. The booking and departure collections, the office id and the resources
 * all belong to the owning DispatchViewModel, so the lists here are views over that shared state.
 * Commands save or delete bookings, resources and shipment links through IFerryAction. When a
 * departure splits on terminals, linking a shipment first splits its delivery into a separate
 * ferry leg, and removing the link later merges the legs back and saves the delivery.
 */
using Microsoft.Extensions.DependencyInjection;
using NodaTime;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Common.MessageBox;
using Cyritia.Main.Logic;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Server;
using Cyritia.Main.Utility;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using System.Xml.Linq;
using Tables = Cyritia.Main.Model.Tables;
using Delivery = Cyritia.Main.Order.Data.Delivery;
using Shipment = Cyritia.Main.Order.Data.Shipment;
using IFilteredListFactory = Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory;
using FerryBooking = Cyritia.Main.Model.Dispatch.FerryBooking;
using FerryBookingResource = Cyritia.Main.Model.Dispatch.FerryBookingResource;

namespace Cyritia.Main.Order.DispatchV2
{
    /// <summary>
    /// Keeps the state of the ferry booking screen for one selected date. Changing SelectedDate
    /// rebuilds the day's list and the subcontractor filters, and per-booking busy flags gate the
    /// resource and shipment commands.
    /// </summary>
    [ClassAccess(Model.Tables.AOB_AccessObject.aob_ferries)]
    public class FerriesViewModel : INotifyPropertyChanged
    {
        #region Setup

        /// <summary>
        /// The constructor sets these once. Booking, resource and shipment-link writes go through
        /// _ferryAction, while deliveries are saved through their own Save.
        /// </summary>
        readonly protected IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
        readonly protected IFerryBookingResourceViewModelFactory _ferryBookingResourceViewModelFactory;
        readonly protected IDeliveryFactory _dataOrderDeliveryFactory;
        readonly protected IFerryBookingViewModelFactory _ferryBookingViewModelFactory;
        readonly protected IFilteredListFactory _implementationV2FilteredListFactory;
        readonly protected IObservableCollectionExFactory _observableCollectionExFactory;
        readonly protected ICyritiaLogger _cyritiaLogger;
        readonly protected IFerryAction _ferryAction;
        readonly protected IDeliveryHelper _deliveryHelper;
        readonly protected ICache _cache;
        readonly protected IGlobalData _globalData;
        /// <summary>
        /// This is optional and is assigned after construction. While it is null the
        /// resource-removal question is never asked, and no shipments are removed along with a
        /// resource.
        /// </summary>
        IMessageboxDialogService _messageboxDialogService;
        public void SetMessageBoxDialogService(IMessageboxDialogService messageboxDialogService)
        {
            _messageboxDialogService = messageboxDialogService;
        }

        /// <summary>
        /// Only stores dependencies. Subcontractors and the day's bookings are filled later, when
        /// Load is called.
        /// </summary>
        public FerriesViewModel(
            IListCollectionViewSafeFactory listCollectionViewSafeFactory,
            IFerryBookingResourceViewModelFactory ferryBookingResourceViewModelFactory,
            IDeliveryFactory dataOrderDeliveryFactory,
            IFerryBookingViewModelFactory ferryBookingViewModelFactory,
            IFilteredListFactory implementationV2FilteredListFactory,
            IObservableCollectionExFactory observableCollectionExFactory,
            ICyritiaLogger cyritiaLogger,
            IFerryAction ferryAction,
            IDeliveryHelper deliveryHelper,
            ICache cache,
            IGlobalData globalData,
            DispatchViewModel dispatchViewModel)
        {
            _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
            _ferryBookingResourceViewModelFactory = ferryBookingResourceViewModelFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _ferryBookingViewModelFactory = ferryBookingViewModelFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _cyritiaLogger = cyritiaLogger;
            _ferryAction = ferryAction;
            _deliveryHelper = deliveryHelper;
            _cache = cache;
            _globalData = globalData;
            // This runs before the dispatch model is stored. The assignment raises a change
            // notification, and OnPropertyChanged then skips the Dirty recalculation because
            // DispatchViewModel is still null and AllFerryBookings cannot be read yet.
            FerryBookingsForSelectedDate = _observableCollectionExFactory.Create<FerryBookingViewModel>();
            _dispatchViewModel = dispatchViewModel;
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        /// <summary>
        /// Besides forwarding the notification, each property change recomputes Dirty from
        /// AllFerryBookings. If the value flips, the Dirty setter notifies again. That second
        /// recomputation finds the same value and stops, so the recursion is at most one level
        /// deep.
        /// </summary>
        public void OnPropertyChanged(string propertyName)
        {
            ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
            if (this.DispatchViewModel != null)
            {
                Dirty = IsAnyFerryBookingsDirty();
            }
        }

        /// <summary>
        /// Starts true, so the date navigation commands stay disabled until Load has run.
        /// </summary>
        private bool _showBusyIndicator = true;

        FilteredList<Cyritia.Main.Common.CacheItems.SelectableItems.FerryBookingStatus, Cyritia.Main.Model.Cache.FerryBookingStatus>? _ferryBookingStatuses;
        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Cyritia.Main.Common.CacheItems.SelectableItems.FerryBookingStatus> FerryBookingStatuses
        {
            get
            {
                // Built and filled from the cache on first read only, for the current office, with
                // a header item of type HeaderAll. Later reads return the same view even if OFF_Id
                // changes.
                if (_ferryBookingStatuses == null)
                {
                    _ferryBookingStatuses =
                        _implementationV2FilteredListFactory.Create<Cyritia.Main.Common.CacheItems.SelectableItems.FerryBookingStatus, Cyritia.Main.Model.Cache.FerryBookingStatus>();
                    _cache.FerryBookingStatuses.LoadSelectableItems(this.OFF_Id, Cyritia.Main.Common.CacheItems.Implementation.SelectableItem.Types.HeaderAll, _ferryBookingStatuses);
                }
                return _ferryBookingStatuses.View;
            }
        }
        #endregion

        #region MasterData
        private bool _dirty = false;
        public bool Dirty
        {
            get => _dirty;
            set
            {
                // Only a real change refreshes and notifies. This is what lets OnPropertyChanged
                // assign this property without looping.
                if (_dirty != value)
                {
                    _dirty = value;
                    // Makes the dirty view re-run FilterDirtyBookings so it matches the new flag.
                    DirtyFerryBookings.Refresh();
                    OnPropertyChanged(nameof(Dirty));
                }
            }
        }

        /// <summary>
        /// True as soon as any booking in the dispatch-wide collection has FBO_Dirty set, not just
        /// a booking of the selected date. An empty collection gives false.
        /// </summary>
        public bool IsAnyFerryBookingsDirty()
        {
            return AllFerryBookings.Any(fer => fer.FBO_Dirty);
        }

        private LocalDate _selectedDate;
        public LocalDate SelectedDate
        {
            get => _selectedDate;
            set
            {
                // The order matters: LoadSubcontractors reads the list that
                // GenerateFerryBookingsForSelectedDate has just rebuilt, and the final Refresh
                // applies the new owner checkboxes to that list. Assigning the date that is
                // already selected does nothing.
                if (_selectedDate != value)
                {
                    _selectedDate = value;
                    GenerateFerryBookingsForSelectedDate();
                    LoadSubcontractors();
                    OnPropertyChanged(nameof(SelectedDate));
                    FilteredFerryBookingForSelectedDate.Refresh();
                }
            }
        }

        /// <summary>
        /// Read through DispatchViewModel on every access, so the office always follows the owning
        /// dispatch model.
        /// </summary>
        public int OFF_Id
        {
            get => DispatchViewModel.OFF_Id;
        }

        public bool ShowBusyIndicator
        {
            get => _showBusyIndicator;
            set
            {
                if (_showBusyIndicator != value)
                {
                    _showBusyIndicator = value;
                    OnPropertyChanged(nameof(ShowBusyIndicator));
                }
            }
        }

        /// <summary>
        /// LoadSubcontractors replaces the backing field directly and raises the notification
        /// itself, rather than going through this setter.
        /// </summary>
        private ObservableCollectionEx<FerryOwner> _subcontractor;
        public ObservableCollectionEx<FerryOwner> Subcontractors
        {
            get => _subcontractor;
            set
            {
                if (_subcontractor != value)
                {
                    _subcontractor = value;
                    OnPropertyChanged(nameof(Subcontractors));
                }
            }
        }
        /// <summary>
        /// One checkbox per distinct subcontractor found on the day's bookings. Toggling it
        /// refreshes the parent's filtered view.
        /// </summary>
        public class FerryOwner
        {
            public FerryOwner(string name, bool IsChecked, int SCO_Id, FerriesViewModel parent)
            {
                // parent is assigned before IsChecked because setting IsChecked to true here
                // already runs the setter, which calls parent.FilterSubcontractors.
                this.parent = parent;
                Name = name;
                this.IsChecked = IsChecked;
                this.SCO_Id = SCO_Id;
            }

            public string Name { get; set; }

            private bool _isChecked;
            public bool IsChecked
            {
                get => _isChecked;
                set
                {
                    // Only a real change triggers the refresh, so assigning the same value again
                    // does not re-filter the view.
                    if (_isChecked != value)
                    {
                        _isChecked = value;
                        parent.FilterSubcontractors();
                    }
                }
            }
            public int SCO_Id { get; set; }
            public FerriesViewModel parent { get; set; }
        }


        /// <summary>
        /// Re-evaluates FilterBookings for every booking of the day, for example after an owner
        /// checkbox changes.
        /// </summary>
        public void FilterSubcontractors()
        {
            FilteredFerryBookingForSelectedDate.Refresh();
        }



        /// <summary>
        /// Also the source of AllFerryBookings, AllFerryDepartures, OFF_Id and Resources. The
        /// setter raises no change notification.
        /// </summary>
        private DispatchViewModel _dispatchViewModel;
        public DispatchViewModel DispatchViewModel
        {
            get { return _dispatchViewModel; }
            set
            {
                if (_dispatchViewModel != value)
                {
                    _dispatchViewModel = value;
                }
            }
        }


        /// <summary>
        /// This is the target of Save, Delete and the resource and shipment commands. Delete resets
        /// it to null.
        /// </summary>
        private FerryBookingViewModel? _selectedFerryBooking { get; set; }
        public FerryBookingViewModel? SelectedFerryBooking
        {
            get => _selectedFerryBooking;
            set
            {
                if (_selectedFerryBooking != value)
                {
                    _selectedFerryBooking = value;
                    OnPropertyChanged(nameof(SelectedFerryBooking));
                }
            }
        }

        private ListCollectionViewSafe<FerryBookingViewModel> _filteredFerryBookingForSelectedDate;
        public ListCollectionViewSafe<FerryBookingViewModel> FilteredFerryBookingForSelectedDate
        {
            get
            {
                // Created on first read over FerryBookingsForSelectedDate and sorted by Name. Live
                // filtering on FilterChanged lets a booking re-run FilterBookings when it raises
                // that property.
                if (_filteredFerryBookingForSelectedDate == null)
                {
                    _filteredFerryBookingForSelectedDate = _listCollectionViewSafeFactory.Create<FerryBookingViewModel>(FerryBookingsForSelectedDate);
                    _filteredFerryBookingForSelectedDate.IsLiveFiltering = true;
                    _filteredFerryBookingForSelectedDate.LiveFilteringProperties.Add("FilterChanged", false);
                    _filteredFerryBookingForSelectedDate.Filter = new Predicate<Object>(FilterBookings);
                    _filteredFerryBookingForSelectedDate.SortDescriptions.Add(new SortDescription("Name", ListSortDirection.Ascending));
                }

                return _filteredFerryBookingForSelectedDate;
            }
        }

        /// <summary>
        /// A booking is shown only when its departure's subcontractor is among the checked owners
        /// and the booking is not marked Delete. Example: with owner 5 checked and owner 7
        /// unchecked, a booking on a departure with FDE_SCO_Id 5 is shown and one with 7 is hidden.
        /// With no owners at all, nothing is shown.
        /// </summary>
        private bool FilterBookings(Object item)
        {
            FerryBookingViewModel? fer = item as FerryBookingViewModel;
            return Subcontractors.Where(s => s.IsChecked).Select(s => s.SCO_Id).Contains(fer.FerryDeparture.FDE_SCO_Id)
                    && !fer.Delete;
        }

        private ObservableCollectionEx<FerryBookingViewModel> _ferryBookingsForSelectedDate;
        public ObservableCollectionEx<FerryBookingViewModel> FerryBookingsForSelectedDate
        {
            get => _ferryBookingsForSelectedDate;
            set
            {
                if (_ferryBookingsForSelectedDate != value)
                {
                    _ferryBookingsForSelectedDate = value;
                    OnPropertyChanged(nameof(FerryBookingsForSelectedDate));
                }
            }
        }

        private ListCollectionViewSafe<FerryBookingViewModel> _dirtyFerryBookings;
        public ListCollectionViewSafe<FerryBookingViewModel> DirtyFerryBookings
        {
            get
            {
                // Built lazily over AllFerryBookings, so it spans every date, not just the
                // selected one. It keeps only bookings with FBO_Dirty set and is refreshed
                // whenever Dirty changes.
                if (_dirtyFerryBookings == null)
                {
                    _dirtyFerryBookings = _listCollectionViewSafeFactory.Create<FerryBookingViewModel>(AllFerryBookings);
                    _dirtyFerryBookings.IsLiveFiltering = true;
                    _dirtyFerryBookings.LiveFilteringProperties.Add("FilterChanged", false);
                    _dirtyFerryBookings.Filter = new Predicate<Object>(FilterDirtyBookings);
                }

                return _dirtyFerryBookings;
            }
        }

        private bool FilterDirtyBookings(Object item)
        {
            FerryBookingViewModel? fer = item as FerryBookingViewModel;
            return fer.FBO_Dirty;
        }

        /// <summary>
        /// Both collections are owned by DispatchViewModel, so removing an item from
        /// AllFerryBookings changes the dispatch model's own list.
        /// </summary>
        public ObservableCollectionEx<FerryBookingViewModel> AllFerryBookings
        {
            get => this.DispatchViewModel._ferryBookings.Items;
        }

        public ObservableCollectionEx<FerryDepartureViewModel> AllFerryDepartures
        {
            get => this.DispatchViewModel._ferryDepartures.Items;
        }

        /// <summary>
        /// LoadSubcontractors first runs on the current day list. Setting SelectedDate to today
        /// then regenerates the day's bookings and loads the subcontractors again. If today is
        /// already selected, the setter does nothing and only the first pass counts.
        /// </summary>
        public void Load(DispatchViewModel dispatchViewModel)
        {
            ShowBusyIndicator = true;
            LoadSubcontractors();
            SelectedDate = Time.Today.ToNodaLocalDate();
            FilterSubcontractors();
            ShowBusyIndicator = false;
        }

        /// <summary>
        /// Builds one checked owner per distinct departure subcontractor among the day's bookings,
        /// looking up the name in the subcontractor cache with the departure's office. Example:
        /// bookings on departures with FDE_SCO_Id 3, 3 and 8 give two owners, 3 and 8. Every new
        /// owner starts checked, so all of the day's bookings are visible after a date change.
        /// </summary>
        private void LoadSubcontractors()
        {
            ShowBusyIndicator = true;
            _subcontractor = _observableCollectionExFactory.Create<FerryOwner>();
            var subIds = new HashSet<int>();
            foreach (var fer in _ferryBookingsForSelectedDate)
            {
                if (subIds.Add(fer.FerryDeparture.FDE_SCO_Id)) // Adds Id to subIds if it does not exist in subIds
                {
                    var sub = _cache.Subcontractors.GetSingle(fer.FerryDeparture.OFF_Id, fer.FerryDeparture.FDE_SCO_Id, true);
                    _subcontractor.Add(new FerryOwner(sub.Name, true, sub.SCO_Id, this), false);
                }
            }
            ShowBusyIndicator = false;
            OnPropertyChanged(nameof(Subcontractors));
        }

        /// <summary>
        /// Clears the day's list and first adds the saved bookings whose departure date matches,
        /// remembering their departure ids. Each active departure that has no such booking and
        /// whose schedule runs on the date then gets an unsaved placeholder: status New, FBO_Dirty
        /// false, bound to its departure. Example: active departures 1, 2 and 3, a saved booking on
        /// 2, and schedules valid for 1 and 2 only give the saved booking for 2 plus a placeholder
        /// for 1. Always returns true.
        /// </summary>
        public bool GenerateFerryBookingsForSelectedDate()
        {
            ShowBusyIndicator = true;
            _ferryBookingsForSelectedDate.Clear();
            var selectedDateBookings = AllFerryBookings.Where(b => b.FBO_DepartureDate.Equals(SelectedDate));

            var existingBookingsFDE_Ids = new HashSet<int>();
            foreach (var fbooking in selectedDateBookings)
            {
                // These are the same view model instances held in AllFerryBookings, so edits made
                // here show in both collections.
                _ferryBookingsForSelectedDate.Add(fbooking, false);
                existingBookingsFDE_Ids.Add(fbooking.FBO_FDE_Id);
            }

            var activeFerryDepartures = AllFerryDepartures.Where(fde => fde.FDE_Active);
            foreach (var afde in activeFerryDepartures)
            {
                if (!existingBookingsFDE_Ids.Contains(afde.FDE_Id) && afde.Schedule.ValidForDay(SelectedDate, false))
                {
                    var fb = new FerryBooking()
                    {
                        OFF_Id = this.OFF_Id,
                        FBO_DepartureDate = SelectedDate,
                        FBO_FDE_Id = afde.FDE_Id,
                        FBO_FBT_Id = (int)Data.Delivery.FerryBookingStatus.New,
                        FBO_Dirty = false,
                    };
                    var fbvm = _ferryBookingViewModelFactory.Create(fb);
                    fbvm.FerryDeparture = afde;
                    _ferryBookingsForSelectedDate.Add(fbvm, false);
                    // Recording the id means a departure listed twice still gets only one
                    // placeholder.
                    existingBookingsFDE_Ids.Add(afde.FDE_Id);
                }
            }
            OnPropertyChanged(nameof(FerryBookingsForSelectedDate));

            ShowBusyIndicator = false;
            return true;
        }

        #endregion

        #region ClearEvents
        public static void ClearEvents()
        {
        }
        #endregion

        #region Buttons

        #region PrevSelectedDate

        private ICommand _prevSelectedDateCommand;
        public ICommand PrevSelectedDateCommand
        {
            get
            {
                // Created on first use and then reused. It can run only while no busy indicator is
                // shown.
                _prevSelectedDateCommand ??= new RelayCommand(param => PrevSelectedDateCommandExecute(),
               param => CanPrevSelectedDateCommand);

                return _prevSelectedDateCommand;
            }
        }
        /// <summary>
        /// Moves back one day. The SelectedDate setter does all of the reloading.
        /// </summary>
        private void PrevSelectedDateCommandExecute()
        {
            SelectedDate = SelectedDate.PlusDays(-1);
        }

        private bool CanPrevSelectedDateCommand
        {
            get
            {
                return !ShowBusyIndicator;
            }
        }
        #endregion
        #region NextSelectedDate

        private ICommand _nextSelectedDateCommand;
        public ICommand NextSelectedDateCommand
        {
            get
            {
                _nextSelectedDateCommand ??= new RelayCommand(param => NextSelectedDateCommandExecute(),
               param => CanNextSelectedDateCommand);

                return _nextSelectedDateCommand;
            }
        }
        /// <summary>
        /// Moves forward one day. The SelectedDate setter does all of the reloading.
        /// </summary>
        private void NextSelectedDateCommandExecute()
        {
            SelectedDate = SelectedDate.PlusDays(1);
        }

        private bool CanNextSelectedDateCommand
        {
            get
            {
                return !ShowBusyIndicator;
            }
        }
        #endregion

        #region Save
        private ICommand _saveCommand;
        public ICommand SaveCommand
        {
            get
            {
                _saveCommand ??= new RelayCommand(param => SaveCommandExecute(),
                param => CanSaveCommand);

                return _saveCommand;
            }
        }
        /// <summary>
        /// Saves the selected booking's model and writes the returned id back, so a placeholder
        /// becomes a saved booking that links and resources can refer to. Any exception is logged
        /// and the busy flag is cleared in finally. In that case DataChanged stays set, so Save
        /// stays enabled.
        /// </summary>
        private void SaveCommandExecute()
        {
            try
            {
                ShowBusyIndicator = true;
                var FBO_Id = _ferryAction.SaveFerryBooking(OFF_Id, SelectedFerryBooking.Model);
                SelectedFerryBooking.FBO_Id = FBO_Id;
                SelectedFerryBooking.DataChanged = false;
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc);
            }
            finally
            {
                ShowBusyIndicator = false;
            }
        }

        /// <summary>
        /// Enabled only when a booking is selected and it has unsaved changes.
        /// </summary>
        private bool CanSaveCommand
        {
            get
            {
                return SelectedFerryBooking != null && SelectedFerryBooking.DataChanged;
            }
        }
        #endregion
        #region Delete
        private ICommand _deleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                _deleteCommand ??= new RelayCommand(param => DeleteCommandExecute(),
                param => CanDeleteCommand);

                return _deleteCommand;
            }
        }
        /// <summary>
        /// Only a booking with a positive FBO_Id goes through DeleteFerryBooking, since a
        /// never-saved placeholder has nothing stored. Afterwards the selection is cleared and the
        /// day's list is regenerated. A departure whose schedule still runs that day therefore
        /// reappears as a fresh placeholder.
        /// </summary>
        private void DeleteCommandExecute()
        {
            try
            {
                ShowBusyIndicator = true;
                var ferryBookingToDelete = SelectedFerryBooking;
                if (ferryBookingToDelete.FBO_Id == 0)
                {
                    var fb = new FerryBooking()
                    {
                        FBO_DepartureDate = this.SelectedDate,
                        FBO_FDE_Id = ferryBookingToDelete.FBO_FDE_Id,
                        FBO_Dirty = false,
                        FBO_FBT_Id = (int)Tables.FBT_FerryBookingStatus.Ny,
                    };
                    ferryBookingToDelete = _ferryBookingViewModelFactory.Create(fb);
                }
                else if (ferryBookingToDelete.FBO_Id > 0)
                {
                    DeleteFerryBooking(ferryBookingToDelete);
                }
                OnPropertyChanged(nameof(AllFerryBookings));
                OnPropertyChanged(nameof(AllFerryDepartures));
                SelectedFerryBooking = null;
                GenerateFerryBookingsForSelectedDate();
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc);
            }
            finally
            {
                ShowBusyIndicator = false;
            }
        }

        /// <summary>
        /// Drops the booking from the shared AllFerryBookings before touching the store, then
        /// deletes each shipment link. At the first failing link it logs and returns false, without
        /// the merge step or the booking delete. For departures that split on terminals, the ferry
        /// legs are then merged back, working on a copy of Shipments. Only after that is the
        /// booking removed from the day's list and deleted in the store, and the result of that
        /// delete is returned.
        /// </summary>
        public bool DeleteFerryBooking(FerryBookingViewModel ferryBookingToDelete)
        {
            int FBO_Id = ferryBookingToDelete.FBO_Id;
            // Setting Delete makes FilterBookings hide the booking even while it is still in the
            // day's list.
            ferryBookingToDelete.Delete = true;
            AllFerryBookings.Remove(ferryBookingToDelete);
            foreach (var shi in ferryBookingToDelete.Shipments)
            {
                var res = DeleteFerryShipment(shi.OFF_Id, shi.SHI_Id, FBO_Id);
                if (!res)
                {
                    _cyritiaLogger.LogInformation($"DeleteFerryShipment failed (SHI_Id={shi.SHI_Id}, FBO_Id={FBO_Id}).");
                    return false;
                }
            }
            if (ferryBookingToDelete.FerryDeparture.FDE_SplitOnTerminals)
            {
                var res = this.UnSplitShipmentsConnectedtoFerryBooking(ferryBookingToDelete, ferryBookingToDelete.Shipments.ToList());
                if (!res)
                {
                    return false;
                }
            }
            FerryBookingsForSelectedDate.Remove(ferryBookingToDelete);
            return _ferryAction.DeleteFerryBooking(OFF_Id, FBO_Id);
        }

        /// <summary>
        /// Runs on a worker thread started by DeleteSelectedShipmentCommandExecute. For split
        /// departures the ferry leg is merged back before the link is deleted and the shipment is
        /// removed from the booking. Any exception is logged, and the booking's busy flag is
        /// cleared in finally, which re-enables the command.
        /// </summary>
        private void DeleteSelectedShipmentFromFerryBooking(FerryBookingViewModel ferryBookingToDelete)
        {
            try
            {
                ferryBookingToDelete.ShowBusyIndicator = true;
                var shi = ferryBookingToDelete.SelectedShipment;
                if (ferryBookingToDelete.FerryDeparture.FDE_SplitOnTerminals)
                {
                    this.UnSplitShipmentsConnectedtoFerryBooking(ferryBookingToDelete, new List<ShipmentViewModel>() { shi } );
                }
                DeleteFerryShipment(shi.OFF_Id, shi.SHI_Id, ferryBookingToDelete.FBO_Id);
                ferryBookingToDelete.DeleteShipment(shi);
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc);
            }
            finally
            {
                ferryBookingToDelete.ShowBusyIndicator = false;
            }
        }

        /// <summary>
        /// Follows the same steps as the single-shipment delete, but for a list: merge back ferry
        /// legs when the departure splits on terminals, then delete each link and drop each
        /// shipment. Returns false only when an exception escapes, after logging it. Shipments
        /// handled before the exception stay deleted.
        /// </summary>
        private bool DeleteShipmentsFromFerryBooking(FerryBookingViewModel ferryBooking, List<ShipmentViewModel> shipments)
        {
            try
            {
                ferryBooking.ShowBusyIndicator = true;
                if (ferryBooking.FerryDeparture.FDE_SplitOnTerminals)
                {
                    var _ = this.UnSplitShipmentsConnectedtoFerryBooking(ferryBooking, shipments);
                }
                foreach (var shi in shipments)
                {
                    DeleteFerryShipment(shi.OFF_Id, shi.SHI_Id, ferryBooking.FBO_Id);
                    ferryBooking.DeleteShipment(shi);
                }
                return true;
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc);
                return false;
            }
            finally
            {
                ferryBooking.ShowBusyIndicator = false;
            }
        }

        /// <summary>
        /// Merges ferry legs back into their original shipments. Deliveries are batch-loaded once,
        /// and a shipment is processed only if it is linked to this booking and runs from the
        /// departure's source hub to its destination hub. Example: for booking 12 on a departure
        /// from hub 4 to hub 9, a shipment with SHI_FBO_Id 12 going 4 to 9 is merged, while one
        /// going 4 to 6 is skipped. A failed merge sets the result to false but the loop goes on,
        /// and the batch-loaded deliveries are disposed at the end.
        /// </summary>
        private bool UnSplitShipmentsConnectedtoFerryBooking(FerryBookingViewModel ferryBookingToDelete, List<ShipmentViewModel> shipmentsToUnsplit)
        {
            var deliveriesByShipment = LoadDeliveries(shipmentsToUnsplit);

            var success = true;

            foreach (var shipmentViewModel in shipmentsToUnsplit)
            {
                if (
                    shipmentViewModel.SHI_FBO_Id == ferryBookingToDelete.FBO_Id && 
                    shipmentViewModel.AddressFrom.ADR_HUB_Id == ferryBookingToDelete.FerryDeparture.FDE_HUB_Id_From && 
                    shipmentViewModel.AddressTo.ADR_HUB_Id == ferryBookingToDelete.FerryDeparture.FDE_HUB_Id_To)
                {
                    Delivery detachedDel = null;
                    if (deliveriesByShipment.TryGetValue(shipmentViewModel.SHI_DEL_Id, out var del) && del != null)
                    {
                        detachedDel = del;
                    }
                    else
                    {
                        // Not in the batch result, or loaded as null, so the delivery is loaded on
                        // its own by shipment id.
                        detachedDel = _dataOrderDeliveryFactory.Create();
                        detachedDel.LoadByShipmentId(shipmentViewModel.OFF_Id, shipmentViewModel.SHI_Id);
                    }
                    // The shipment is taken from the loaded delivery by office and shipment id,
                    // because UnSplitShipment works on the delivery's own objects rather than on
                    // the view model.
                    var shipment = detachedDel.Shipments[shipmentViewModel.OFF_Id, shipmentViewModel.SHI_Id];
                    // Om användaren manuellt angett från/till-adress får vi inte göra förändringar
                    if (!shipment.AddressFrom.ADR_ManualEdit && !shipment.AddressTo.ADR_ManualEdit)
                    {
                        var res = UnSplitShipment(detachedDel, shipment);
                        if (!res)
                        {
                            _cyritiaLogger.LogInformation($"Failed to unsplit shipment {shipment.SHI_Id} on order {detachedDel.DEL_Id}");
                            success = false;
                        }
                    }

                }
            }

            foreach (var del in deliveriesByShipment.Values)
            {
                if (del != null) { del.Dispose(); }
            }

            return success;
        }

        /// <summary>
        /// Enabled whenever a booking is selected, whether it is saved or still a placeholder.
        /// </summary>
        private bool CanDeleteCommand
        {
            get
            {
                return SelectedFerryBooking != null;
            }
        }
        #endregion

        #region DeleteResourceBookingCommand
        private ICommand _deleteResourceBookingCommand;
        public ICommand DeleteResourceBookingCommand
        {
            get
            {
                _deleteResourceBookingCommand ??= new RelayCommand(param => DeleteResourceBookingCommandExecute(),
                param => CanDeleteResourceBookingCommand);

                return _deleteResourceBookingCommand;
            }
        }
        /// <summary>
        /// The resource is deleted in the store and removed from the booking's list before the user
        /// is asked about the shipments that used it. Errors are logged, and the selected booking's
        /// busy flag is cleared in finally.
        /// </summary>
        private void DeleteResourceBookingCommandExecute()
        {
            try
            {
                var ferry = SelectedFerryBooking;
                ferry.ShowBusyIndicator = true;
                var ferryResource = ferry?.SelectedResource;
                DeleteFerryBookingResource(ferryResource.OFF_Id, ferryResource.FBR_Id);
                ferry.BookingResources.Remove(ferryResource);
                AskUserIfShipmentsWithoutResourceShouldBeRemovedAsWell(ferry, ferryResource);
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc);
            }
            finally
            {
                SelectedFerryBooking.ShowBusyIndicator = false;
            }
        }

        /// <summary>
        /// Takes the orphan shipments, those with no vehicle, employee or trailer left on the
        /// booking, and keeps the ones that matched the removed resource by vehicle, trailer or
        /// employee. The positive-id checks stop zeros from matching. Example: a resource with
        /// FBR_VHC_Id 0 and FBR_EMP_Id 15 must not catch a shipment that simply has no vehicle
        /// (SHI_VHC_Id 0). The HashSet keeps each shipment only once.
        /// </summary>
        private void AskUserIfShipmentsWithoutResourceShouldBeRemovedAsWell(FerryBookingViewModel ferryBooking, FerryBookingResourceViewModel ferryResource)
        {
            var orphanShipments = GetOrphanShipments(ferryBooking);
            HashSet<ShipmentViewModel> shipmentsConnectedToRemovedResource = new HashSet<ShipmentViewModel>();
            foreach (var shi in orphanShipments)
            {
                if (ferryResource.FBR_VHC_Id > 0 && shi.SHI_VHC_Id == ferryResource.FBR_VHC_Id)
                {
                    shipmentsConnectedToRemovedResource.Add(shi);
                }
                else if (ferryResource.FBR_VHC_Id > 0 && shi.SHI_VHC_Id_Trailer == ferryResource.FBR_VHC_Id)
                {
                    shipmentsConnectedToRemovedResource.Add(shi);
                }
                else if (ferryResource.FBR_EMP_Id > 0 && shi.SHI_EMP_Id == ferryResource.FBR_EMP_Id)
                {
                    shipmentsConnectedToRemovedResource.Add(shi);
                }
            }

            // The question is asked only when something matched and a dialog service has been set.
            // Yes is the default button, and only a Yes answer removes the shipments from the
            // booking.
            if (shipmentsConnectedToRemovedResource.Count > 0 && _messageboxDialogService != null)
            {
                var response = _messageboxDialogService.Show(
                    TerminologyProvider.GetTerminology("FBO_MSG_RemoveResourceRemoveShipmentsAsWellQuestion", ferryResource?.Resource?.CodeAndName, shipmentsConnectedToRemovedResource.Count.ToString()),
                    TerminologyProvider.GetTerminology("FBO_CAP_RemoveResourceRemoveShipmentsAsWellQuestion"), 
                    MyMessageBoxButton.YesNo, 
                    MyMessageBoxImage.Question,
                    MyMessageBoxResult.Yes);
                if (response == MyMessageBoxResult.Yes)
                {
                    DeleteShipmentsFromFerryBooking(ferryBooking, shipmentsConnectedToRemovedResource.ToList());
                }
            }
        }

        /// <summary>
        /// Needs a selected resource on a booking that is not already busy, which blocks a second
        /// delete while one is running.
        /// </summary>
        private bool CanDeleteResourceBookingCommand
        {
            get
            {
                return SelectedFerryBooking?.SelectedResource != null &&
                    !SelectedFerryBooking.ShowBusyIndicator;
            }
        }
        #endregion

        #region DeleteSelectedShipmentsCommand
        private ICommand _deleteSelectedShipmentCommand;
        public ICommand DeleteSelectedShipmentCommand
        {
            get
            {
                _deleteSelectedShipmentCommand ??= new RelayCommand(param => DeleteSelectedShipmentCommandExecute(),
                param => CanDeleteSelectedShipmentCommand);

                return _deleteSelectedShipmentCommand;
            }
        }

        /// <summary>
        /// The busy flag is set on the calling thread before the work moves to Task.Run.
        /// CanDeleteSelectedShipmentCommand therefore turns false at once, and a second click
        /// cannot start a parallel delete. This catch only covers starting the task. Errors inside
        /// the task are logged, and the flag is reset, by DeleteSelectedShipmentFromFerryBooking.
        /// </summary>
        private void DeleteSelectedShipmentCommandExecute()
        {
            var ferryBooking = SelectedFerryBooking;
            try
            {
                ferryBooking.ShowBusyIndicator = true;
                Task.Run(() => 
                    DeleteSelectedShipmentFromFerryBooking(ferryBooking));
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc);
                ferryBooking.ShowBusyIndicator = false;
            }
        }

        private bool CanDeleteSelectedShipmentCommand
        {
            get
            {
                return SelectedFerryBooking?.SelectedShipment != null && !SelectedFerryBooking.ShowBusyIndicator;
            }
        }

        /// <summary>
        /// A shipment counts as an orphan when none of its vehicle, employee or trailer is still on
        /// the booking; ids of 0 or less are ignored. Example: a shipment with vehicle 7 and
        /// trailer 9 stays attached while the booking still contains 9, even after 7 is removed. A
        /// shipment with no positive ids is always an orphan.
        /// </summary>
        private static List<ShipmentViewModel> GetOrphanShipments(FerryBookingViewModel ferryBooking)
        {
            List<ShipmentViewModel> orphanShipments = new List<ShipmentViewModel>();
            foreach (var shi in ferryBooking.Shipments)
            {
                if (shi.SHI_VHC_Id > 0 && ferryBooking.ContainsVehicle(shi.SHI_VHC_Id))
                {
                    continue;
                }
                if (shi.SHI_EMP_Id > 0 && ferryBooking.ContainsEmployee(shi.SHI_EMP_Id))
                {
                    continue;
                }
                if (shi.SHI_VHC_Id_Trailer > 0 && ferryBooking.ContainsVehicle(shi.SHI_VHC_Id_Trailer))
                {
                    continue;
                }
                orphanShipments.Add(shi);
            }
            return orphanShipments;
        }
        #endregion

        /// <summary>
        /// Collects each distinct delivery id once, paired with the current office, and loads them
        /// all in one call. Callers look results up by SHI_DEL_Id. An entry may be null:
        /// UnSplitShipmentsConnectedtoFerryBooking then loads that delivery on its own, and
        /// FerrySplit loads it by delivery id.
        /// </summary>
        private ConcurrentDictionary<int, Delivery?> LoadDeliveries(List<ShipmentViewModel> shipments)
        {
            var dict = new Dictionary<int, OfficeIdAndId>();
            foreach (var shipmentViewModel in shipments)
            {
                // Just to prevent adding same more than once
                if (!dict.ContainsKey(shipmentViewModel.SHI_DEL_Id))
                {
                    dict.Add(shipmentViewModel.SHI_DEL_Id, new OfficeIdAndId(this.OFF_Id, shipmentViewModel.SHI_DEL_Id));
                }
            }

            return _deliveryHelper.MultiLoadOrders(dict.Values.ToList());
        }

        #endregion

        #region Logic
        /// <summary>
        /// Creates the resource in the store with FBR_Id 0. If the returned id is positive, it
        /// builds the view model and resolves the display resource from
        /// DispatchViewModel.Resources, preferring the employee when both ids are set. The booking
        /// then gets the resource and is flagged through DirtyBooking. A returned id of 0 or less
        /// leaves the booking's resource list unchanged.
        /// </summary>
        public void SaveFerryBookingResource(int OFF_Id_Resource, int VHC_Id, int EMP_Id, FerryBookingViewModel ferryBookingViewModel, bool includeOrExlude)
        {
            ferryBookingViewModel.ShowBusyIndicator = true;
            var FBR_Id = SaveFerryBookingResource(ferryBookingViewModel.OFF_Id, 0, ferryBookingViewModel.FBO_Id, OFF_Id_Resource, EMP_Id, VHC_Id, includeOrExlude);
            if (FBR_Id > 0)
            {
                var fb = new FerryBookingResource() { OFF_Id = ferryBookingViewModel.OFF_Id, FBR_Id = FBR_Id, FBR_VHC_Id=VHC_Id, FBR_EMP_Id = EMP_Id, FBR_FBO_Id = ferryBookingViewModel.FBO_Id, FBR_IncludeOrExclude = includeOrExlude };
                var fbvm = _ferryBookingResourceViewModelFactory.Create(fb);
                fbvm.FerryBooking = ferryBookingViewModel;
                if (fbvm.FBR_EMP_Id > 0)
                {
                    fbvm.Resource = this.DispatchViewModel.Resources.GetEmployee(fbvm.OFF_Id, fbvm.FBR_EMP_Id);
                }
                else if (fbvm.FBR_VHC_Id > 0)
                {
                    fbvm.Resource = this.DispatchViewModel.Resources.GetVehicle(fbvm.OFF_Id, fbvm.FBR_VHC_Id);
                }
                ferryBookingViewModel.AddBookingResource(fbvm);
                DirtyBooking(ferryBookingViewModel);

                ferryBookingViewModel.ShowBusyIndicator = false;
            }
        }

        /// <summary>
        /// Links shipments to a ferry booking. A placeholder booking is saved first, because every
        /// link needs its FBO_Id. Deliveries are batch-loaded only when the departure splits on
        /// terminals, and they are disposed after the loop.
        /// </summary>
        public void AddShipmentsToFerryBooking(List<ShipmentViewModel> shipments, FerryBookingViewModel ferryBooking)
        {
            if (ferryBooking == null)
            {
                return;
            }
            ferryBooking.ShowBusyIndicator = true;
            if (ferryBooking.FBO_Id == 0)
            {
                ferryBooking.FBO_Id = _ferryAction.SaveFerryBooking(ferryBooking.OFF_Id, ferryBooking.Model);
            }
            bool splitOnTerminals = ferryBooking.FerryDeparture.FDE_SplitOnTerminals;

            var deliveriesByShipment = splitOnTerminals ? LoadDeliveries(shipments) : null;

            foreach (ShipmentViewModel shipmentViewModel in shipments)
            {
                // Each shipment gets its own try, so one failure is logged and the remaining
                // shipments are still linked.
                try
                {
                    // If any of employee, vehicle or trailer exists, continue. If user only selects "Time", the user would not expect it to book a boat for that shipment
                    if (shipmentViewModel.Employee == null && shipmentViewModel.Vehicle == null && shipmentViewModel.Trailer == null)
                    {
                        continue;
                    }

                    // Shipments already on the booking are skipped, so adding the same list twice
                    // does not duplicate links.
                    if (ferryBooking.ContainsShipment(shipmentViewModel.OFF_Id, shipmentViewModel.SHI_Id))
                    {
                        continue;
                    }

                    // For split departures, the link goes to the shipment id that FerrySplit
                    // returns, not to the original shipment. A returned 0 means the split did not
                    // happen, and the shipment is left unlinked.
                    var shiId = shipmentViewModel.SHI_Id;

                    // Do ferry split
                    if (splitOnTerminals)
                    {
                        // The indexer expects LoadDeliveries to have returned an entry for every
                        // delivery id. A missing key throws, is logged by the catch below, and
                        // skips only that shipment.
                        var del = deliveriesByShipment[shipmentViewModel.SHI_DEL_Id];
                        shiId = FerrySplit(ferryBooking, shipmentViewModel, del);
                        if (shiId == 0)
                        {
                            _cyritiaLogger.LogInformation($"Failed to FerrySplit shipment SHI_Id:{shipmentViewModel.SHI_Id}");
                            continue;
                        }
                    }
                    SetShipmentFBO_Id(OFF_Id, shiId, ferryBooking.FBO_Id);
                }
                catch (Exception exc)
                {
                    _cyritiaLogger.LogError(exc);
                }
            }

            // Runs once after the loop, whether or not any shipment was linked.
            DirtyBooking(ferryBooking);

            if (deliveriesByShipment != null)
            {
                foreach (var del in deliveriesByShipment.Values)
                {
                    if (del != null) { del.Dispose(); }
                }
            }

            ferryBooking.ShowBusyIndicator = false;
        }

        /// <summary>
        /// Splits the shipment inside its delivery around the departure's hub pair and times using
        /// DoubleSplitShipment, and returns the id of the shipment that call produces. A null
        /// delivery is loaded here by delivery id. Changes are saved only if the delivery reports
        /// DataChanged. In that case the new shipment is tagged with the departure id, worker tasks
        /// run as the system user, manual-edit flags on every address are cleared, and the new
        /// shipment's distances are zeroed. Returns 0 when no shipment is produced or on any
        /// exception, after logging it.
        /// </summary>
        public int FerrySplit(FerryBookingViewModel ferryBooking, ShipmentViewModel shi, Delivery del)
        {
            try
            {
                if (del == null)
                {
                    del = _dataOrderDeliveryFactory.Create(OFF_Id);
                    del.Load(OFF_Id, shi.SHI_DEL_Id, false, false);
                }

                var ferryShipment = del.DoubleSplitShipment(
                    del.Shipments[OFF_Id, shi.SHI_Id],
                    ferryBooking.FerryDeparture.FDE_HUB_Id_From,
                    ferryBooking.FerryDeparture.FDE_HUB_Id_To,
                    ferryBooking.DepartureDateTime, ferryBooking.ArrivalDateTime);
                if (ferryShipment != null)
                {
                    if (del.DataChanged)
                    {
                        ferryShipment.Temporary_FerryDepartureId = ferryBooking.FerryDeparture.FDE_Id;
                        del.PerformWorkerTimerTasks(SystemUser.SystemUserType.System);

                        foreach (var adr in del.Addresses)
                        {
                            adr.ADR_ManualEdit = false;
                        }

                        SetFerryDistanceToZero(ferryShipment);

                        del.Save(_globalData.USR_Id);
                    }
                    return ferryShipment.SHI_Id;
                }
                return 0;
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc);
                return 0;
            }
        }

        /// <summary>
        /// Zeroes the customer distance, driven distance, driving time and toll distance of the
        /// given shipment and drops its waypoints.
        /// </summary>
        private static void SetFerryDistanceToZero(Data.Shipment ferryShipment)
        {
            ferryShipment.DistanceDataChanged = false; // That we want to mark that distance is up-to-date
            ferryShipment.SHI_CalculatedCustomerDistanceKM = 0;
            ferryShipment.SHI_CalculatedDistanceKM = 0;
            ferryShipment.SHI_CalculatedDrivingTimeMinutes = 0;
            ferryShipment.WayPoints = null;
            ferryShipment.SHI_TollDistance = 0;
        }

        /// <summary> Remove a ferrysplitted shipment </summary>
        private bool UnSplitShipment(Delivery del, Shipment shipmentToRemove)
        {
            // Rewires the chain around the shipment being removed. shi1 is what fromAddr records
            // as ShipmentTo, and shi2 is what toAddr records as ShipmentFrom. The shipment leaving
            // fromAddr2 is pointed at toAddr2, the one arriving at toAddr2 is pointed back at
            // fromAddr2, and the removed shipment's two addresses lose all their links. Example:
            // legs X to F1, F1 to F2 and F2 to Y collapse to a single leg X to Y once the middle
            // leg and shi2 are deleted.
            try
            {
                var fromAddr = shipmentToRemove.AddressFrom;
                var toAddr = shipmentToRemove.AddressTo;
                var shi1 = fromAddr.ShipmentTo;
                var shi2 = toAddr.ShipmentFrom;
                var fromAddr2 = shi1.AddressFrom;
                var toAddr2 = shi2.AddressTo;
                fromAddr2.ShipmentFrom.AddressTo = toAddr2;
                toAddr2.ShipmentTo.AddressFrom = fromAddr2;
                fromAddr.ShipmentFrom = null;
                fromAddr.ShipmentTo = null;
                toAddr.ShipmentFrom = null;
                toAddr.ShipmentTo = null;

                // After the deletions, the delivery recomputes its address and shipment data, is
                // flagged for sharing, runs worker tasks for the current user and is saved. The
                // result of the save is returned.
                del.DeleteShipment(shipmentToRemove, null, true);
                del.DeleteShipment(shi2);

                del.UpdateAddressAndShipmentDataAfterChanges(null);
                del.SharingDataChanged = true;
                del.PerformWorkerTimerTasks(_globalData.USR_Id);
                return del.Save(_globalData.USR_Id);
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc, $"Failed to delete ferry shipment {shipmentToRemove.SHI_Id} from delivery: {del.DEL_Id}");
                return false;
            }
            finally
            {
                // The delivery is disposed here in every case, including when it came from a batch
                // loaded by the caller.
                if (del != null) { del.Dispose(); }
            }
        }

        /// <summary>
        /// Flags only saved bookings (FBO_Id not 0) whose status is NotBooked. The status is
        /// compared by casting the Delivery enum value to the table enum.
        /// </summary>
        public void DirtyBooking(FerryBookingViewModel ferryBookingViewModel)
        {
            if (ferryBookingViewModel.FBO_Id == 0)
                return;
            if (ferryBookingViewModel.Status == (Tables.FBT_FerryBookingStatus)Data.Delivery.FerryBookingStatus.NotBooked)
            {
                this.SetFerryBookingDirty(ferryBookingViewModel.OFF_Id, ferryBookingViewModel.FBO_Id);
            }
        }

        /// <summary>
        /// These are thin pass-throughs to IFerryAction with the same arguments, and they return
        /// whatever the action reports.
        /// </summary>
        public bool GetSingleFerryBooking(int OFF_Id, int FDE_Id)
        {
            return _ferryAction.GetSingleFerryBooking(OFF_Id, FDE_Id);
        }

        public bool SetShipmentFBO_Id(int OFF_Id, int SHI_Id, int FBO_Id)
        {
            return _ferryAction.SaveFerryShipment(OFF_Id, SHI_Id, FBO_Id);
        }
        public bool DeleteFerryShipment(int OFF_Id, int SHI_Id, int FBO_Id)
        {
            return _ferryAction.DeleteFerryShipment(OFF_Id, SHI_Id, FBO_Id);
        }

        public bool BookBooking(int OFF_Id, int FBO_Id)
        {
            return _ferryAction.BookBooking(OFF_Id, FBO_Id);
        }

        public bool SetFerryBookingStatus(int OFF_Id, int FBO_Id, Tables.FBT_FerryBookingStatus FST_Id)
        {
            return _ferryAction.SetFerryBookingStatus(OFF_Id, FBO_Id, FST_Id);
        }

        public bool SetFerryBookingDirty(int OFF_Id, int FBO_Id)
        {
            return _ferryAction.SetFerryBookingDirty(OFF_Id, FBO_Id);
        }

        /// <summary>
        /// The overload above passes FBR_Id 0 and treats a positive returned value as the new
        /// resource id.
        /// </summary>
        public int SaveFerryBookingResource(int OFF_Id, int FBR_Id, int FBO_Id, int OFF_Id_Resource, int EMP_Id, int VHC_Id, bool IncludeOrExclude)
        {
            return _ferryAction.CreateFerryBookingResource(OFF_Id, FBR_Id, FBO_Id, OFF_Id_Resource, EMP_Id, VHC_Id, IncludeOrExclude);
        }

        public bool DeleteFerryBookingResource(int OFF_Id, int FBR_Id)
        {
            return _ferryAction.DeleteFerryBookingResource(OFF_Id, FBR_Id);
        }

        /// <summary>
        /// Syncs departures from the cache into the dispatch model. Each cached departure is
        /// converted, then either updates the existing departure with the same office and id or,
        /// when there is none, is passed to IncomingMessage as a new model. An exception is logged
        /// and stops the remaining departures.
        /// </summary>
        internal void UpdateFerryDeparturesFromCache()
        {
            try
            {
                var allCacheFerryDepartures = _cache.FerryDepartures.GetAll(this.OFF_Id);
                foreach (var cacheFerryDeparture in allCacheFerryDepartures)
                {
                    var ferryDepartureToUpdate = this.DispatchViewModel._ferryDepartures[cacheFerryDeparture.OFF_Id, cacheFerryDeparture.Id];
                    var ferryDepartureFromCache = ConvertFromCacheToDispatchModel(cacheFerryDeparture);
                    if (ferryDepartureToUpdate == null)
                    {
                        this.DispatchViewModel.IncomingMessage(new List<ModelBase>() { ferryDepartureFromCache });
                    }
                    else
                    {
                        ferryDepartureToUpdate.UpdateData(ferryDepartureFromCache);
                    }
                }
            }
            catch (Exception exc)
            {
                _cyritiaLogger.LogError(exc);
            }

            return;
        }

        /// <summary>
        /// Copies the cache item's fields into a new dispatch model. The cache item's Name becomes
        /// FDE_Name, and every other field maps to the field of the same name.
        /// </summary>
        private static Cyritia.Main.Model.Dispatch.FerryDeparture ConvertFromCacheToDispatchModel(Cyritia.Main.Common.CacheItems.SelectableItems.FerryDeparture master)
        {
            return new Cyritia.Main.Model.Dispatch.FerryDeparture()
            {
                OFF_Id = master.OFF_Id,
                FDE_Id = master.FDE_Id,
                FDE_Name = master.Name,
                FDE_DepartureTime = master.FDE_DepartureTime,
                FDE_ArrivalTime = master.FDE_ArrivalTime,
                FDE_PlusDays = master.FDE_PlusDays,
                FDE_HUB_Id_From = master.FDE_HUB_Id_from,
                FDE_HUB_Id_To = master.FDE_HUB_Id_To,
                FDE_SplitOnTerminals = master.FDE_SplitOnTerminals,
                FDE_SetResourceOnSplit = master.FDE_SetResourceOnSplit,
                FDE_OSC_Id = master.FDE_OSC_Id,
                FDE_SCO_Id = master.FDE_SCO_Id,
                FDE_Descr = master.FDE_Descr,
            };
        }
        #endregion
    }
}
