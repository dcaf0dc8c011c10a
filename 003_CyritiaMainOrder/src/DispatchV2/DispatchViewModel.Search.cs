/*
 * Turns search requests into ShipmentSearch objects and hands them to the dispatch windows. Each
 * Search method builds a new ShipmentSearch with one SearchMode and its keys, stores it in
 * _shipmentSearch, and passes it to SearchLocal, either directly or through SearchLocalAsync,
 * which just calls SearchLocal and returns when it does. SearchLocal gives the search to every
 * window that WindowAffectedBySearchMode accepts and, when asked, moves the other windows to an
 * All search. The rest of the file holds command wrappers, colour defaults, the vehicle and
 * employee comparers, enums and day stepping for ActiveDate.
 */
using Microsoft.Maui.Graphics;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.Cursor;
using Cyritia.Main.Common.ViewModel;
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
using Cyritia.Main.Utility;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Input;
using Colors = Microsoft.Maui.Graphics.Colors;

namespace Cyritia.Main.Order.DispatchV2;

public partial class DispatchViewModel : ViewModelBase
{
    private static readonly int _syncMarginMinutesMinimum = 2;

    /// <summary>
    /// Clears the selection and searches all shipments. Passing true means any window that
    /// WindowAffectedBySearchMode rejects also gets an All search, unless it is already on one.
    /// </summary>
    public void SearchDefault()
    {
        ClearSelection();
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.All
        };

        SearchLocalAsync(_shipmentSearch, true);
    }

    public static bool CanSearchDefault => true;

    /// <summary>
    /// Runs the customer search from the keyword box. The keyword is trimmed, and no CUS_OFF_Id is
    /// set, unlike the overload that takes an office id. Passing false leaves windows outside the
    /// search on their current search.
    /// </summary>
    public void SearchCustomer()
    {
        ClearSelection();
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Customer,
            CUS_CustomerCode = _customerSearchKeyWord.Trim(),
        };

        SearchLocal(_shipmentSearch, false);
    }

    /// <summary>
    /// Command predicate: the command only calls SearchCustomer while this is true, so the Trim
    /// there never sees a null or blank keyword.
    /// </summary>
    public bool CanSearchCustomer => !string.IsNullOrWhiteSpace(_customerSearchKeyWord);

    /// <summary>
    /// Same pattern as SearchCustomer, but the trimmed text goes into GenericKeyword with Generic
    /// mode.
    /// </summary>
    public void SearchGeneric()
    {
        ClearSelection();
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Generic,
            GenericKeyword = _genericSearchKeyword.Trim(),
        };

        SearchLocal(_shipmentSearch, false);
    }

    public bool CanSearchGeneric => !string.IsNullOrWhiteSpace(_genericSearchKeyword);

    /// <summary>
    /// The id box searches by freight bill: the trimmed keyword goes into DEL_FreightBill with
    /// FreightBill mode. It matches SearchFreightBill, but it also trims the text and clears the
    /// selection.
    /// </summary>
    public void SearchId()
    {
        ClearSelection();
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.FreightBill,
            DEL_FreightBill = _idSearchKeyWord.Trim()
        };

        SearchLocal(_shipmentSearch, false);
    }

    public bool CanSearchId => !string.IsNullOrWhiteSpace(_idSearchKeyWord);

    /// <summary>
    /// Searches shipments created by the logged-in user, whose id is taken from _globalData at the
    /// time of the call.
    /// </summary>
    public void SearchCreatedByMe()
    {
        ClearSelection();
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.CreatedBy,
            USR_Id = _globalData.USR_Id
        };

        SearchLocal(_shipmentSearch, false);
    }

    public static bool CanSearchCreatedByMe => true;

    /// <summary>
    /// This and the following parameterised searches don't clear the selection, and they pass the
    /// caller's flag through, so the caller decides whether windows outside the search drop back to
    /// All.
    /// </summary>
    public void SearchSubcontractor(int OFF_Id, int SCO_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Subcontractor,
            SCO_Id = SCO_Id,
            SCO_OFF_Id = OFF_Id
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    /// <summary>
    /// Searches one consignment, identified by office and delivery id. The consignment view flag is
    /// set on the search before it is sent to the windows.
    /// </summary>
    public void SearchConsignment(int OFF_Id, int DEL_Id_Consignment, bool selectedConsignmentView, bool releaseConsignmentView, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Consignment,
            OFF_Id_Consignment = OFF_Id,
            DEL_Id_Consignment = DEL_Id_Consignment,
            SelectedConsignmentView = selectedConsignmentView
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);

        // This runs after the windows have received the search, so the search was sent with the
        // caller's flag, but later reads of _shipmentSearch see false.
        if (releaseConsignmentView)
        {
            _shipmentSearch.SelectedConsignmentView = false;
        }
    }

    public void SearchRoute(int OFF_Id, int ROU_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Route,
            ROU_Id = ROU_Id,
            ROU_OFF_Id = OFF_Id,
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    /// <summary>
    /// Programmatic customer search. The code is used as given, with no trimming, and the office id
    /// is set as well.
    /// </summary>
    public void SearchCustomer(int OFF_Id, string CUS_CustomerCode, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Customer,
            CUS_CustomerCode = CUS_CustomerCode,
            CUS_OFF_Id = OFF_Id,
        };

        SearchLocal(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchHub(int OFF_Id, int HUB_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Hub,
            HUB_Id = HUB_Id,
            HUB_OFF_Id = OFF_Id
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchCreatedBy(int USR_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.CreatedBy,
            USR_Id = USR_Id,
        };

        SearchLocal(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchVehicle(int OFF_Id, int VHC_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Vehicle,
            VHC_OFF_Id = OFF_Id,
            VHC_Id = VHC_Id
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchTrailer(int OFF_Id, int VHC_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Trailer,
            VHC_OFF_Id_Trailer = OFF_Id,
            VHC_Id_Trailer = VHC_Id
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchEmployee(int OFF_Id, int EMP_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Employee,
            EMP_OFF_Id = OFF_Id,
            EMP_Id = EMP_Id
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchVehicleAndWorkingSession(int OFF_Id, int VHC_Id, int WSE_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.VehicleWorkingSession,
            VHC_OFF_Id = OFF_Id,
            VHC_Id = VHC_Id,
            WSE_Id = WSE_Id
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchEmployeeAndWorkingSession(int OFF_Id, int EMP_Id, int WSE_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.EmployeeWorkingSession,
            EMP_OFF_Id = OFF_Id,
            EMP_Id = EMP_Id, 
            WSE_Id = WSE_Id
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchWorkingSession(int OFF_Id, int WSE_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.WorkingSession,
            WSE_OFF_Id = OFF_Id,
            WSE_Id = WSE_Id
        };

        SearchLocalAsync(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    /// <summary>
    /// Unlike SearchId, the freight bill string is not trimmed and the selection is kept.
    /// </summary>
    public void SearchFreightBill(string DEL_FreightBill, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.FreightBill,
            DEL_FreightBill = DEL_FreightBill
        };

        SearchLocal(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchShipmentId(int SHI_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.ShipmentId,
            SHI_Id = SHI_Id
        };

        SearchLocal(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    public void SearchOrderId(int DEL_Id, bool setDefaultSearchModeForNonAffectedWindows)
    {
        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.OrderId,
            DEL_Id = DEL_Id
        };

        SearchLocal(_shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    /// <summary>
    /// Walks every pane and every window in pane order and keeps the windows that
    /// WindowAffectedBySearchMode accepts. With no panes, or no matches, the list is empty and
    /// SearchLocal updates no window with this search.
    /// </summary>
    private List<DispatchWindowViewModel> GetAffectedDispatchWindows(ShipmentSearch shipmentSearch)
    {
        List<DispatchWindowViewModel> windows = new List<DispatchWindowViewModel>();
        foreach (DispatchWindowPaneViewModel dispatchWindowPaneViewModel in Panes)
        {
            foreach (DispatchWindowViewModel dispatchWindowViewModel in dispatchWindowPaneViewModel.Windows)
            {
                // Only set the current search if the window is affected by the search. Let other windows keep their current search.
                if (dispatchWindowViewModel.WindowAffectedBySearchMode(shipmentSearch))
                {
                    windows.Add(dispatchWindowViewModel);
                }
            }
        }
        return windows;
    }

    /// <summary>
    /// Flattens all windows of all panes into one list in pane order, so SearchLocal can find the
    /// windows left out of the affected list.
    /// </summary>
    private List<DispatchWindowViewModel> GetAllWindows()
    {
        List<DispatchWindowViewModel> windows = new List<DispatchWindowViewModel>();
        foreach (DispatchWindowPaneViewModel dispatchWindowPaneViewModel in Panes)
        {
            windows.AddRange(dispatchWindowPaneViewModel.Windows);
        }
        return windows;
    }

    /// <summary>
    /// Every window gets the same ShipmentSearch instance rather than a copy of its own.
    /// </summary>
    private static void SetSearchModeForWindows(List<DispatchWindowViewModel> windows, ShipmentSearch shipmentSearch)
    {
        foreach (DispatchWindowViewModel dispatchWindowViewModel in windows)
        {
            dispatchWindowViewModel.UpdateSearch(shipmentSearch);
        }
    }

    /// <summary>
    /// Despite the name, this calls SearchLocal on the calling thread and returns only after it
    /// ends. Callers using either method get the same behaviour.
    /// </summary>
    public void SearchLocalAsync(ShipmentSearch shipmentSearch, bool setDefaultSearchModeForNonAffectedWindows)
    {
        SearchLocal(shipmentSearch, setDefaultSearchModeForNonAffectedWindows);
    }

    /// <summary>
    /// Core of every search. It shows the wait cursor, updates the affected windows first and then,
    /// if the flag is set, gives the remaining windows an All search. The finally block restores
    /// the arrow cursor even when a window update throws.
    /// </summary>
    public void SearchLocal(ShipmentSearch shipmentSearch, bool setDefaultSearchModeForNonAffectedWindows)
    {
        try
        {
            int startTick = Environment.TickCount;

            CurrentCursor = Cursors.Wait;

            List<DispatchWindowViewModel> windows = GetAffectedDispatchWindows(shipmentSearch);

            // Set the search mode for windows that are affected by the search
            SetSearchModeForWindows(windows, shipmentSearch);

            if (setDefaultSearchModeForNonAffectedWindows)
            {
                // Set a default 'all shipments' search for the windows that are not affected by the search (not having the search keyword on selected list)
                List<DispatchWindowViewModel> allWindows = GetAllWindows();
                List<DispatchWindowViewModel> nonAffectedWindows = new List<DispatchWindowViewModel>();
                // A single All search instance is shared by all the non-affected windows updated
                // below.
                ShipmentSearch shipmentSearchAll = new ShipmentSearch
                {
                    SearchMode = ShipmentSearch.SearchModes.All
                };
                foreach (DispatchWindowViewModel dispatchWindowViewModel in allWindows)
                {
                    // Only set the all search if the window is not the one we want, or if the window has been freshly initiated without a search.
                    if (!windows.Contains(dispatchWindowViewModel))
                    {
                        // Windows already on All are skipped, so UpdateSearch is not called on
                        // them again. A window whose ShipmentSearch is null is treated as needing
                        // one.
                        if (dispatchWindowViewModel.ShipmentSearch == null || dispatchWindowViewModel.ShipmentSearch.SearchMode != ShipmentSearch.SearchModes.All)
                        {
                            nonAffectedWindows.Add(dispatchWindowViewModel);
                        }
                    }
                }
                SetSearchModeForWindows(nonAffectedWindows, shipmentSearchAll);
            }

            int elapsedTicks = Environment.TickCount - startTick;
        }
        finally
        {
            // Runs on both the normal and the exception path, so a failing search never leaves the
            // wait cursor showing.
            CurrentCursor = Cursors.Arrow;
        }
    }

    /// <summary>
    /// Copies each resource key into a single Multi search, office and id in pairs. Passing false
    /// keeps windows outside the search on what they show.
    /// </summary>
    public void SearchMulti(int OFF_Id, int SCO_OFF_Id, int SCO_Id, int HUB_OFF_Id, int HUB_Id, int VHC_OFF_Id, int VHC_Id, int VHC_OFF_Id_Trailer, int VHC_Id_Trailer, int EMP_OFF_Id, int EMP_Id, int ROU_OFF_Id, int ROU_Id)
    {
        CurrentCursor = Cursors.Wait;

        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Multi,
            SCO_OFF_Id = SCO_OFF_Id,
            SCO_Id = SCO_Id,
            HUB_OFF_Id = HUB_OFF_Id,
            HUB_Id = HUB_Id,
            ROU_Id = ROU_Id,
            ROU_OFF_Id = ROU_OFF_Id,
            VHC_OFF_Id = VHC_OFF_Id,
            VHC_Id = VHC_Id,
            VHC_OFF_Id_Trailer = VHC_OFF_Id_Trailer,
            VHC_Id_Trailer = VHC_Id_Trailer,
            EMP_OFF_Id = EMP_OFF_Id,
            EMP_Id = EMP_Id
        };

        SearchLocalAsync(_shipmentSearch, false);

        CurrentCursor = Cursors.Arrow;
    }

    /// <summary>
    /// Builds a Multi search from the current resource selections. Each pair of keys is filled from
    /// the selected item, or set to 0 when nothing is selected, so 0 is what the search receives
    /// for an empty choice.
    /// </summary>
    public void SearchMulti()
    {
        CurrentCursor = Cursors.Wait;

        _shipmentSearch = new ShipmentSearch
        {
            SearchMode = ShipmentSearch.SearchModes.Multi
        };

        // Subcontractor
        if (_selectedSubcontractor != null)
        {
            // Subcontractor, hub and route keys come from the selected item's Model. The vehicle,
            // trailer and employee keys further down are read straight from the selected object.
            _shipmentSearch.SCO_OFF_Id = _selectedSubcontractor.Model.OFF_Id;
            _shipmentSearch.SCO_Id = _selectedSubcontractor.Model.SCO_Id;
        }
        else
        {
            _shipmentSearch.SCO_OFF_Id = 0;
            _shipmentSearch.SCO_Id = 0;
        }

        // Hub
        if (_selectedHub != null)
        {
            _shipmentSearch.HUB_OFF_Id = _selectedHub.Model.OFF_Id;
            _shipmentSearch.HUB_Id = _selectedHub.Model.HUB_Id;
        }
        else
        {
            _shipmentSearch.HUB_OFF_Id = 0;
            _shipmentSearch.HUB_Id = 0;
        }

        // Route
        if (_selectedRoute != null)
        {
            _shipmentSearch.ROU_Id = _selectedRoute.Model.ROU_Id;
            _shipmentSearch.ROU_OFF_Id = _selectedRoute.Model.OFF_Id;
        }
        else
        {
            _shipmentSearch.ROU_Id = 0;
            _shipmentSearch.ROU_OFF_Id = 0;
        }

        // Vehicle
        if (_selectedVehicle != null)
        {
            _shipmentSearch.VHC_OFF_Id = _selectedVehicle.OFF_Id;
            _shipmentSearch.VHC_Id = _selectedVehicle.VHC_Id;
        }
        else
        {
            _shipmentSearch.VHC_OFF_Id = 0;
            _shipmentSearch.VHC_Id = 0;
        }

        // Trailer
        if (_selectedTrailer != null)
        {
            _shipmentSearch.VHC_OFF_Id_Trailer = _selectedTrailer.OFF_Id;
            _shipmentSearch.VHC_Id_Trailer = _selectedTrailer.VHC_Id;
        }
        else
        {
            _shipmentSearch.VHC_OFF_Id_Trailer = 0;
            _shipmentSearch.VHC_Id_Trailer = 0;
        }

        // Employee
        if (_selectedEmployee != null)
        {
            _shipmentSearch.EMP_OFF_Id = _selectedEmployee.OFF_Id;
            _shipmentSearch.EMP_Id = _selectedEmployee.EMP_Id;
        }
        else
        {
            _shipmentSearch.EMP_OFF_Id = 0;
            _shipmentSearch.EMP_Id = 0;
        }

        // IsResourceSelected(null) decides whether windows outside this search are reset to All.
        SearchLocalAsync(_shipmentSearch, IsResourceSelected(null));
        CurrentCursor = Cursors.Arrow;
    }

    /// <summary>
    /// Each command is created on its first read and cached in its backing field through ??=, so
    /// the UI binds to one instance. The Can predicates decide when the command is enabled.
    /// </summary>
    public ICommand SearchDefaultCommand => _searchDefaultCommand ??= new RelayCommand(param => SearchDefault(), param => CanSearchDefault);
    public ICommand SearchCustomerCommand => _searchCustomerCommand ??= new RelayCommand(param => SearchCustomer(), param => CanSearchCustomer);
    public ICommand SearchIdCommand => _searchIdCommand ??= new RelayCommand(param => SearchId(), param => CanSearchId);
    public ICommand SearchGenericCommand => _searchGenericCommand ??= new RelayCommand(param => SearchGeneric(), param => CanSearchGeneric);

    public ICommand SearchCreatedByMeCommand => _searchCreatedByMeCommand ??= new RelayCommand(param => SearchCreatedByMe(), param => CanSearchCreatedByMe);

    /// <summary>
    /// The base version changes nothing and returns false. An override can do the status change and
    /// report whether it happened.
    /// </summary>
    public virtual bool UpdateShipmentsToNextStatus(List<ShipmentRowViewModel> shipments)
    {
        return false;
    }

    /// <summary>
    /// Same contract as UpdateShipmentsToNextStatus, for moving shipments back one status.
    /// </summary>
    public virtual bool UpdateShipmentsToPreviousStatus(List<ShipmentRowViewModel> shipments)
    {
        return false;
    }

    /// <summary>
    /// Each colour falls back to a fixed default while its backing field is null, so a binding
    /// always gets a colour.
    /// </summary>
    public static Color DriverInactiveBackgroundColor => _driverInactiveBackgroundColor ?? Colors.LightGray;
    public static Color DriverInactiveForegroundColor => _driverInactiveForegroundColor ?? Colors.Black;
    public static Color DriverInactiveLoadBackgroundColor => _driverInactiveLoadBackgroundColor ?? Colors.DarkGray;

    public static Color PastDateBackground => _pastDateBackground ?? Colors.Red;
    public static Color FutureDateBackground => _futureDateBackground ?? Colors.LightGray;

    public static Color QuerySetNotOkBackground => _querySetNotOkBackground ?? Colors.Red;
    public static Color QuerySetOkBackground => _querySetOkBackground ?? Colors.Green;

    /// <summary>
    /// A checkable entry for a list of delivery options. It carries the DeliveryOption in Tag and
    /// its own foreground and background colours.
    /// </summary>
    public class SelectableDeliveryOption
    {
        public string Name { get; set; }
        public bool IsChecked { get; set; }
        public DeliveryOption Tag { get; set; }
        public Color Foreground { get; set; }
        public Color Background { get; set; }

        /// <summary>
        /// Plain assignment of all five values. Nothing is validated, so null names or colours stay
        /// as given.
        /// </summary>
        public SelectableDeliveryOption(string name, bool isChecked, DeliveryOption deo, Color foreground, Color background)
        {
            Name = name;
            IsChecked = isChecked;
            Tag = deo;
            Foreground = foreground;
            Background = background;
        }
    }

    /// <summary>
    /// False both when _dispatchSetting is null and when it has no SWG_BackColorProblem value.
    /// </summary>
    public bool HasBackColorProblem => _dispatchSetting?.SWG_BackColorProblem != null;

    /// <summary>
    /// Readable by anyone but settable only inside this class.
    /// </summary>
    public int SyncMarginMinutes
    {
        get => _syncMarginMinutes;
        private set => _syncMarginMinutes = value;
    }

    #region IncomingMessageLog
    /// <summary>
    /// The values are numbered from 1 explicitly, so a zero value of this enum matches no named
    /// member.
    /// </summary>
    public enum MessageDisplayTypes
    {
        Summary = 1,
        Internal = 2,
        External = 3,
        SenderInstruction = 4,
        Extra = 5,
    }

    public enum ShipmentChangeTypes
    {
        Add,
        Remove,
    }

    public enum ShipmentResourceTypes
    {
        WorkingSession,
        Employee,
        Subcontractor,
        Route,
        Vehicle2,
        Container,
        Trailer,
    }

    #region Commands

    /// <summary>
    /// Resets the incoming message log. The predicate is always true, so the command is always
    /// enabled.
    /// </summary>
    public ICommand ResetIncomingMessageLogValuesCommand => _resetIncomingMessageLogValuesCommand ??= new RelayCommand(param => ResetMessageLogValues(param), param => CanResetMessageLogValues);
    #endregion Commands

    /// <summary>
    /// The command parameter is ignored. The reset is left to IncomingMessageLog.
    /// </summary>
    public void ResetMessageLogValues(object param)
    {
        IncomingMessageLog.ResetValues();
    }

    /// <summary>
    /// Asks the background task worker to run all its tasks now, as its own method name says.
    /// </summary>
    internal void ForceBackgroundTasksToRun()
    {
        _backgroundTaskWorker.RunAllTasks();
    }

    public static bool CanResetMessageLogValues => true;
    #endregion IncomingMessageLog

    #region DataSource
    /// <summary>
    /// Sorts vehicles: numeric VHC_Number values come first in numeric order, non-numeric values
    /// follow in string order, and ties are broken by VHC_Name and then VHC_Id. If either argument
    /// is not a Vehicle, the result is 0 (equal).
    /// </summary>
    public class VehicleSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            if (x is Vehicle vx && y is Vehicle vy)
            {
                bool intVehicleOne = Util.IsInt(vx.VHC_Number);
                bool intVehicleTwo = Util.IsInt(vy.VHC_Number);

                // Numeric numbers sort before non-numeric ones. For example, "10" comes before
                // "A5" whatever their text order.
                if (intVehicleOne && !intVehicleTwo)
                {
                    return -1;
                }

                if (!intVehicleOne && intVehicleTwo)
                {
                    return 1;
                }

                // Both numeric: compared as integers, so "9" sorts before "10" (9 - 10 = -1),
                // where a string comparison would put "10" first.
                if (intVehicleOne && intVehicleTwo)
                {
                    int intOne = Util.IntegerOrZero(vx.VHC_Number);
                    int intTwo = Util.IntegerOrZero(vy.VHC_Number);

                    if (intOne != intTwo)
                    {
                        return intOne - intTwo;
                    }
                }
                else if (vx.VHC_Number != vy.VHC_Number)
                {
                    return string.Compare(vx.VHC_Number, vy.VHC_Number);
                }

                // Reached when the numbers are equal, by value or by text; the name then decides.
                if (vx.VHC_Name != vy.VHC_Name)
                {
                    return string.Compare(vx.VHC_Name, vy.VHC_Name);
                }

                // The last tie-break: the lower VHC_Id comes first, so distinct vehicles with the
                // same number and name still get a fixed order.
                return vx.VHC_Id - vy.VHC_Id;
            }

            return 0;
        }
    }

    /// <summary>
    /// Sorts employees. Nulls and non-Employee objects go last, EMP_Id 0 goes first, then numeric
    /// call numbers in numeric order, then other call numbers as strings, then full name, then
    /// EMP_Id.
    /// </summary>
    public class EmployeeSorter : IComparer
    {
        public int Compare(object x, object y)
        {
            Employee ex = x as Employee;
            Employee ey = y as Employee;

            // Two non-employees count as equal; one non-employee sorts after any employee.
            if (ex is null && ey is null)
            {
                return 0;
            }

            if (ex is null)
            {
                return 1;
            }

            if (ey is null)
            {
                return -1;
            }

            // An employee with EMP_Id 0 sorts before every employee with a non-zero id, whatever
            // the call numbers are.
            if (ex.EMP_Id == 0 && ey.EMP_Id != 0)
            {
                return -1;
            }

            if (ex.EMP_Id != 0 && ey.EMP_Id == 0)
            {
                return 1;
            }

            // A call number that int.TryParse can't read, including null or empty, counts as
            // non-numeric and sorts after the numeric ones. For example, "7" comes before "X".
            bool ea = int.TryParse(ex.EMP_CallNo, out int eNoOne);
            bool eb = int.TryParse(ey.EMP_CallNo, out int eNoTwo);

            if (ea && !eb)
            {
                return -1;
            }

            if (!ea && eb)
            {
                return 1;
            }

            // Both numeric: "7" sorts before "12" because 7 - 12 is negative.
            if (ea && eb)
            {
                if (eNoOne != eNoTwo)
                {
                    return eNoOne - eNoTwo;
                }
            }
            else if (ex.EMP_CallNo != ey.EMP_CallNo)
            {
                return string.Compare(ex.EMP_CallNo, ey.EMP_CallNo);
            }

            // Reached when the call numbers match. The name decides, and then the id.
            if (ex.FirstAndLastName != ey.FirstAndLastName)
            {
                return string.Compare(ex.FirstAndLastName, ey.FirstAndLastName);
            }

            return ex.EMP_Id - ey.EMP_Id;
        }
    }

    /// <summary>
    /// Names the resource lists that can feed a view: vehicles, trailers, employees and containers.
    /// </summary>
    public enum DataSource
    {
        Vehicles,
        Trailers,
        Employees,
        Containers 
    }
    #endregion DataSource

    /// <summary>
    /// Moves ActiveDate back one day. Whatever the ActiveDate setter does runs between the two
    /// cursor changes.
    /// </summary>
    public void SelectPreviousDate()
    {
        CurrentCursor = Cursors.Wait;
        ActiveDate = ActiveDate.AddDays(-1);
        CurrentCursor = Cursors.Arrow;
    }

    /// <summary>
    /// Moves ActiveDate forward one day, with the same cursor handling as SelectPreviousDate.
    /// </summary>
    public void SelectNextDate()
    {
        CurrentCursor = Cursors.Wait;
        ActiveDate = ActiveDate.AddDays(1);
        CurrentCursor = Cursors.Arrow;
    }
}
