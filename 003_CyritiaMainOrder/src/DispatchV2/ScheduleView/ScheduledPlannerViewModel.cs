/*
 * Backs the scheduled planner view: it holds the list of data sources, the current selection, zoom
 * and selected shipments, and acts as both drag source and drop target for shipments. Picking a
 * data source sets which resource kinds the ResourceListViewModel includes. When scheduled
 * planning is on in the DispatchViewModel, it also chooses which shipment lists compute schedule
 * locations and builds a new ScheduleData. Dropped shipments become IShipmentAction calls, chosen
 * by the kind of view model under the drop. The DispatchViewModel passed in supplies resources,
 * containers, unassigned shipments and the push setting.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Common.ClientUtil;
using Cyritia.Main.Common.DragDrop;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;

namespace Cyritia.Main.Order.DispatchV2.ScheduleView;

public class ScheduledPlannerViewModel : INotifyPropertyChanged, IDragDropManagerDropTarget, IDragDropManagerDragSource
{
    protected readonly IScheduleDataFactory _scheduleDataFactory;
    protected readonly IListCollectionViewSafeFactory _listCollectionViewSafeFactory;
    protected readonly IResourceListViewModelFactory _resourceListViewModelFactory;
    protected readonly IShipmentAction _shipmentAction;
    protected readonly ICache _cache;
    protected readonly IGlobalData _globalData;

    private double _zoom;
    /// <summary>
    /// Asks the resource list to rebuild its filtered resources, and does nothing while _resources
    /// is null. SetDataSource calls it after changing the Include flags so the Resources view
    /// reflects them.
    /// </summary>
    public void RefreshResources()
    {
        if(_resources!= null)
            _resources.RefreshResources();
    }
    /// <summary>
    /// Notifies only on change. The constructor sets Zoom to 1, which raises one notification
    /// because the field starts at 0.
    /// </summary>
    public double Zoom
    {
        get
        {
            return _zoom;
        }
        set
        {
            if (_zoom != value)
            {
                _zoom = value;
                OnPropertyChanged(nameof(Zoom));
            }
        }
    }


    private List<ShipmentViewModel> _selectedShipments = new List<ShipmentViewModel>();
    /// <summary>
    /// The setter compares references, so adding to or clearing the current list raises no
    /// notification. ShipmentSetStatus reads whatever list is held at the time.
    /// </summary>
    public List<ShipmentViewModel> SelectedShipments
    {
        get
        {
            return _selectedShipments;
        }
        set
        {
            if (_selectedShipments != value)
            {
                _selectedShipments = value;
                OnPropertyChanged(nameof(SelectedShipments));
            }
        }
    }

    /// <summary>
    /// For the Containers source this returns a new view over the DispatchViewModel's containers on
    /// every read. For any other source, or with no selection, it returns the resource list's own
    /// filtered view.
    /// </summary>
    public ListCollectionViewSafe<ResourceBaseViewModel> Resources
    {
        get
        {
            if (_selectedDataSource != null)
            {
                switch (_selectedDataSource.Type)
                {
                    case DispatchViewModel.DataSource.Containers:
                        return _listCollectionViewSafeFactory.Create(_dispatchViewModel.Containers);
                }
            }
            return _resources.Resources;
        }
    }

    public ShipmentList UnassignedShipments
    {
        get
        {
            return _dispatchViewModel.UnassignedShipments;
        }
    }

    private readonly List<DataSourceInformation> _dataSources;
    public List<DataSourceInformation> DataSources
    {
        get
        {
            return _dataSources;
        }
    }

    private readonly DispatchViewModel _dispatchViewModel;
    public DispatchViewModel DispatchViewModel
    {
        get
        {
            return _dispatchViewModel;
        }
    }

    private DataSourceInformation _selectedDataSource;
    /// <summary>
    /// Setting a different source raises the notification and then runs SetDataSource with it,
    /// which keeps the Resources getter and the loops there in step.
    /// </summary>
    public DataSourceInformation SelectedDataSource
    {
        get
        {
            return _selectedDataSource;
        }
        set
        {
            if (_selectedDataSource != value)
            {
                _selectedDataSource = value;
                OnPropertyChanged(nameof(SelectedDataSource));
                SetDataSource(value);
            }
        }
    }

    /// <summary>
    /// Applies a data source in a fixed order: the resource-kind flags, then the unassigned source
    /// on the DispatchViewModel, then (with scheduled planning on) the schedule location flags and
    /// a new ScheduleData, and last the Resources and UnassignedShipments notifications. The loops
    /// read Resources, which follows _selectedDataSource rather than the argument, so they match
    /// source only when it is the selected one, as when called from the setter.
    /// </summary>
    public void SetDataSource(DataSourceInformation source)
    {
        switch (source.Type)
        {
            case DispatchViewModel.DataSource.Vehicles:
                _resources.IncludeVehicles = true;
                _resources.IncludeEmployees = false;
                _resources.IncludeHubs = false;
                _resources.IncludeSubcontractors = false;
                _resources.IncludeTrailers = false;
                break;
            case DispatchViewModel.DataSource.Trailers:
                _resources.IncludeVehicles = false;
                _resources.IncludeEmployees = false;
                _resources.IncludeHubs = false;
                _resources.IncludeSubcontractors = false;
                _resources.IncludeTrailers = true;
                break;
            case DispatchViewModel.DataSource.Employees:
                _resources.IncludeVehicles = false;
                _resources.IncludeEmployees = true;
                _resources.IncludeHubs = false;
                _resources.IncludeSubcontractors = false;
                _resources.IncludeTrailers = false;
                break;
            // Containers leaves the Include flags as they were, because Resources then reads the
            // DispatchViewModel's containers instead of the resource list.
            case DispatchViewModel.DataSource.Containers:
                break;
        }

        _dispatchViewModel.UnassignedDataSource = source.Type;
        if(_dispatchViewModel.OFF_UseScheduledPlanning)
        {
            // Location calculations are switched on for unassigned shipments and off for every
            // resource and container list first, so only the lists of the chosen kind below end up
            // enabled. Example: switching from Vehicles to Trailers turns vehicle lists off here
            // and turns only trailer lists back on.
            _dispatchViewModel.UnassignedShipments.DisableScheduleLocationCalculations = false;
            foreach (var res in _dispatchViewModel.Resources)
            {
                res.Shipments.DisableScheduleLocationCalculations = true;
            }
            foreach (var cont in _dispatchViewModel.Containers)
            {
                cont.Shipments.DisableScheduleLocationCalculations = true;
            }
            // Refreshing before the loops makes Resources hold the resources allowed by the new
            // Include flags.
            RefreshResources();
            switch (source.Type)
            {
                case DispatchViewModel.DataSource.Containers:
                    foreach (var cont in _dispatchViewModel.Containers)
                    {
                        cont.Shipments.DisableScheduleLocationCalculations = false;
                    }
                    break;
                case DispatchViewModel.DataSource.Vehicles:
                    foreach (var res in Resources)
                    {
                        // VehicleViewModel covers both vehicles and trailers, so IsTrailer splits
                        // the two sources.
                        if(res is VehicleViewModel && !((VehicleViewModel)res).IsTrailer)
                        {
                            res.Shipments.DisableScheduleLocationCalculations = false;
                        }
                    }
                break;
            case DispatchViewModel.DataSource.Trailers:
                    foreach (var res in Resources)
                    {
                        if(res is VehicleViewModel && ((VehicleViewModel)res).IsTrailer)
                        {
                            res.Shipments.DisableScheduleLocationCalculations = false;
                        }
                    }
                break;
                case DispatchViewModel.DataSource.Employees:
                    foreach (var res in Resources)
                    {
                        if (res is EmployeeViewModel)
                        {
                            res.Shipments.DisableScheduleLocationCalculations = false;
                        }
                    }
                    break;
            }
            // A new ScheduleData replaces the previous one on each source change. It is
            // initialized right after creation, before the notifications below let the view read
            // it.
            DispatchViewModel.ScheduleData = _scheduleDataFactory.Create(DispatchViewModel, source.Type);
            DispatchViewModel.ScheduleData.Inititalize();
        }
        OnPropertyChanged("Resources");
        OnPropertyChanged("UnassignedShipments");
    }

    public event PropertyChangedEventHandler PropertyChanged;
    public void OnPropertyChanged(string propertyName)
    {
        ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
    }

    private readonly ResourceListViewModel _resources;
        
    /// <summary>
    /// Normalizes drag data into a list, accepting a single shipment, a list of shipments (the
    /// shape DragInitialize produces) or a shipment container's shipments. Any other data yields an
    /// empty list, never null.
    /// </summary>
    private static List<ShipmentViewModel> GetShipments(DragEventArgs args)
    {
        var shipments = new List<ShipmentViewModel>();
        var data = args.Data;
        if (data is ShipmentViewModel)
        {
            shipments.Add(data as ShipmentViewModel);
        }
        else if (data is List<ShipmentViewModel>)
        {
            shipments.AddRange((List<ShipmentViewModel>)data);
        }
        else if (data is ShipmentContainerViewModel)
        {
            shipments.AddRange(((ShipmentContainerViewModel)data).Shipments);
        }

        return shipments;
    }

    public ScheduledPlannerViewModel(IScheduleDataFactory scheduleDataFactory, 
        IListCollectionViewSafeFactory listCollectionViewSafeFactory,
        IResourceListViewModelFactory resourceListViewModelFactory,
        IShipmentAction shipmentAction,
        ICache cache,
        IGlobalData globalData,
        DispatchViewModel dispatchViewModel)
    {
        _scheduleDataFactory = scheduleDataFactory;
        _listCollectionViewSafeFactory = listCollectionViewSafeFactory;
        _resourceListViewModelFactory = resourceListViewModelFactory;
        _shipmentAction = shipmentAction;
        _cache = cache;
        _globalData = globalData;

        _dataSources = new List<DataSourceInformation>();
        // When the user has an office and it is a subcontractor office, Employees is listed before
        // Vehicles; otherwise Vehicles comes first. An office id of 0 skips the cache lookup.
        // Trailers and Containers always follow, and the first entry becomes the initial
        // selection.
        if (_globalData.EMP_OFF_Id != 0 && _cache.Offices.GetSingle(_globalData.EMP_OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Subcontractor)
        {
            _dataSources.Add(new DataSourceInformation(DispatchViewModel.DataSource.Employees, TerminologyProvider.GetTerminology("DSW_CBO_Employees")));
            _dataSources.Add(new DataSourceInformation(DispatchViewModel.DataSource.Vehicles, TerminologyProvider.GetTerminology("DSW_CBO_Vehicles")));
        }
        else
        {
            _dataSources.Add(new DataSourceInformation(DispatchViewModel.DataSource.Vehicles, TerminologyProvider.GetTerminology("DSW_CBO_Vehicles")));
            _dataSources.Add(new DataSourceInformation(DispatchViewModel.DataSource.Employees, TerminologyProvider.GetTerminology("DSW_CBO_Employees")));
        }
        _dataSources.Add(new DataSourceInformation(DispatchViewModel.DataSource.Trailers, TerminologyProvider.GetTerminology("DSW_CBO_Trailers")));
        _dataSources.Add(new DataSourceInformation(DispatchViewModel.DataSource.Containers, TerminologyProvider.GetTerminology("DSW_CBO_Containers")));
        _selectedDataSource = _dataSources[0];
        _dispatchViewModel = dispatchViewModel;
        Zoom = 1d;
        // The resource list is created after the DispatchViewModel is stored, since the factory
        // receives it.
        _resources = _resourceListViewModelFactory.Create(_dispatchViewModel);
        // Only the vehicle and employee flags are set here, from the initial source, and
        // SetDataSource is not called for it.
        _resources.IncludeVehicles = _selectedDataSource.Type == DispatchViewModel.DataSource.Vehicles;
        _resources.IncludeEmployees = _selectedDataSource.Type == DispatchViewModel.DataSource.Employees;

    }

    private ICommand _shipmentSetStatusCommand;
    public ICommand ShipmentSetStatusCommand
    {
        get
        {
            // The command is created on first read, and the same instance is returned afterwards.
            return _shipmentSetStatusCommand ??
                   (_shipmentSetStatusCommand = new RelayCommand(param => ShipmentSetStatus(param as Status), param => CanShipmentSetStatus));
        }
    }

    /// <summary>
    /// Issues one SetStatus call per selected shipment, with the current user and the dispatch push
    /// setting. An empty selection makes no calls.
    /// </summary>
    public void ShipmentSetStatus(Status sts)
    {
        var shipments = SelectedShipments;
        foreach (var shipment in shipments)
        {
            _shipmentAction.SetStatus(
                shipment.OFF_Id,
                shipment.SHI_Id,
                sts.STS_Id,
                _globalData.USR_Id,
                false, null, null, DispatchViewModel.SendPushMessages, false);
        }            
    }

    public static bool CanShipmentSetStatus 
    {
        get { 
            return true; 
        }
    }

    /// <summary>
    /// Passes the clear on to the resource list when it exists.
    /// </summary>
    public void ClearEvents()
    {
        if (_resources != null)
        {
            _resources.ClearEvents();
        }
    }

    #region IDragDropManagerDropTarget Members
		
    /// <summary>
    /// Returns true on every path. Shipments are handled one by one, and a shipment already on the
    /// target resource or container is skipped. The unassigned area is recognized by its
    /// "unassigned" tag, but only when the target is none of the three view model kinds.
    /// </summary>
    public bool Drop(object sender, DragEventArgs args)
    {
        var shipments = GetShipments(args);
        if (shipments == null || shipments.Count == 0)
        {
            return true;
        }

        var data = args.DragDropTargetViewModel;

        bool sendPush = false;
        // Push messages default to off when there is no DispatchViewModel.
        if(DispatchViewModel != null)
        {
            sendPush = DispatchViewModel.SendPushMessages;
        }

        if (data is VehicleViewModel)
        {
            var vehicleViewModel = (VehicleViewModel)data;
            foreach (var shipment in shipments)
            {
                // Example: take a vehicle with OFF_Id 2 and VHC_Id 7. A shipment whose
                // SHI_OFF_Id_Resource is 2 and SHI_VHC_Id is 7 makes no call; a different value in
                // either field makes one.
                if (vehicleViewModel.OFF_Id != shipment.SHI_OFF_Id_Resource || vehicleViewModel.VHC_Id != shipment.SHI_VHC_Id)
                {
                    // A vehicle whose type is marked as a trailer gets UpdateTrailer, which also
                    // receives the shipment's current resource office and trailer. Missing model
                    // or type data falls through to a plain vehicle update.
                    if(vehicleViewModel.Model != null && vehicleViewModel.Model.VehicleType != null && vehicleViewModel.Model.VehicleType.VHT_IsTrailer)
                    {
                        _shipmentAction.UpdateTrailer(
                            shipment.OFF_Id,
                            shipment.SHI_Id, 
                            vehicleViewModel.OFF_Id, 
                            vehicleViewModel.VHC_Id,
                            shipment.SHI_OFF_Id_Resource,
                            shipment.SHI_VHC_Id_Trailer,
                            true);
                    } else
                    {
                        // A plain vehicle assignment passes 0 for the status (kept), employee and
                        // subcontractor, and keeps the shipment's route.
                        _shipmentAction.Update(
                            shipment.OFF_Id,
                            shipment.SHI_Id, 
                            0, // STS_Id
                            vehicleViewModel.OFF_Id,
                            0, // EMP_Id
                            vehicleViewModel.VHC_Id,
                            vehicleViewModel.WSE_Id,
                            0, // SCO_Id
                            shipment.SHI_ROU_OFF_Id,
                            shipment.SHI_ROU_Id,
                            _globalData.USR_Id, // USR_Id,
                            true,
                            sendPush,
                            false);
                    }
                }
            }
        } 
        else if (data is EmployeeViewModel)
        {
            var employeeViewModel = (EmployeeViewModel)data;
            foreach (var shipment in shipments)
            {
                if (employeeViewModel.OFF_Id != shipment.SHI_OFF_Id_Resource || employeeViewModel.EMP_Id != shipment.SHI_EMP_Id)
                {
                    // An employee assignment passes 0 for the status, vehicle and subcontractor,
                    // and keeps the shipment's route.
                    _shipmentAction.Update(
                        shipment.OFF_Id,
                        shipment.SHI_Id, 
                        0,
                        employeeViewModel.OFF_Id,
                        employeeViewModel.EMP_Id,
                        0, // VHC_Id
                        employeeViewModel.WSE_Id,
                        0, // SCO_Id
                        shipment.SHI_ROU_OFF_Id,
                        shipment.SHI_ROU_Id,
                        _globalData.USR_Id,
                        true,
                        sendPush,
                        false);
                }
            }
        } 
        else if (data is ContainerViewModel)
        {
            var containerViewModel = (ContainerViewModel)data;
            foreach (var shipment in shipments)
            {
                // The container test compares the container's office with the shipment's own
                // office, not its resource office. It compares the container id with the
                // shipment's delivery container.
                if (containerViewModel.Model.OFF_Id != shipment.OFF_Id || containerViewModel.Model.CON_Id != shipment.Delivery.CON_Id)
                {
                    _shipmentAction.SetContainer(
                        shipment.OFF_Id,
                        shipment.SHI_Id, 
                        containerViewModel.Model.CON_Id);
                }
            }
        }
        else if (args.Tag as string == "unassigned")
        {
            foreach(var shipment in shipments)
            {
                // Dropping on the unassigned area returns each shipment to its first status.
                _shipmentAction.UpdateToFirstStatus(shipment.OFF_Id, shipment.SHI_Id, _globalData.USR_Id, false, sendPush);
            }
        }

        return true;
    }

    /// <summary>
    /// Mirrors the targets Drop handles: each of them gets the Move effect, and any other target
    /// leaves Effects as it was.
    /// </summary>
    public bool DragOver(object sender, DragEventArgs args)
    {
        var shipments = GetShipments(args);
        if (shipments == null || shipments.Count == 0)
        {
            return true;
        }

        var data = args.DragDropTargetViewModel;

        if (data is VehicleViewModel)
        {
            args.Effects = DragDropEffects.Move;
        }
        else if (data is EmployeeViewModel)
        {
            args.Effects = DragDropEffects.Move;
        } else if (data is ContainerViewModel)
        {
            args.Effects = DragDropEffects.Move;
        }
        else if (args.Tag as string == "unassigned")
        {
            args.Effects = DragDropEffects.Move;
        }

        return true;
    }

    /// <summary>
    /// Packs the selected items of the source list box into a List of ShipmentViewModel, dropping
    /// items of any other type, so GetShipments on the drop side reads it back as a list. Move is
    /// the only allowed effect.
    /// </summary>
    public bool DragInitialize(object sender, DragDropManagerDragInitializeEventArgs args)
    {
        var shipments = new List<ShipmentViewModel>();
        var items = args.ParentListBoxSelectedItems;
        if (items != null)
        {
            foreach (var obj in items)
            {
                var s = obj as ShipmentViewModel;
                if (s != null)
                {
                    shipments.Add(s);
                }
            }
        }

        args.Data = shipments;

        args.AllowedEffects = DragDropEffects.Move;
        return true;
    }

    #endregion
}
