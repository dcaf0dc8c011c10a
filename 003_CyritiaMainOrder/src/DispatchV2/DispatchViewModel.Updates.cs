using System.Collections.Specialized;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.ConsignmentsView;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Customer = Cyritia.Main.Model.Dispatch.Customer;
using FerryBooking = Cyritia.Main.Model.Dispatch.FerryBooking;
using FerryBookingResource = Cyritia.Main.Model.Dispatch.FerryBookingResource;
using FerryDeparture = Cyritia.Main.Model.Dispatch.FerryDeparture;
using StateWindowSettings = Cyritia.Main.Model.StateWindowSettings;

namespace Cyritia.Main.Order.DispatchV2;

/// <summary>
/// The dispatch view's live updates: the incoming records the message handler passes on, the
/// periodic data verification, and placing changed shipments in resources, windows and views.
/// </summary>
public partial class DispatchViewModel
{
    /// <summary>
    /// The user's settings for the office (the stored dispatch filter among them); null when the
    /// cache holds none.
    /// </summary>
    public Cyritia.Main.Common.CacheItems.DataItems.UserOfficeSetting UserOfficeLocalSetting => _userOfficeSetting.GetUserOfficeSetting(OFF_Id);

    public int PendingInternetOrders
    {
        get => _pendingInternetOrders;
        set
        {
            if (_pendingInternetOrders != value)
            {
                _pendingInternetOrders = value;
                OnPropertyChanged(nameof(PendingInternetOrders));
            }
        }
    }

    public int RevokedShipments
    {
        get => _revokedShipments;
        set
        {
            if (_revokedShipments != value)
            {
                _revokedShipments = value;
                OnPropertyChanged(nameof(RevokedShipments));
            }
        }
    }

    private void Orders_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
    {
        CalculatePendingInternetOrders();
    }

    /// <summary>
    /// The internet orders waiting for approval are the ones the order checker holds.
    /// </summary>
    private void CalculatePendingInternetOrders()
    {
        PendingInternetOrders = _internetOrderChecker.Orders.Count;
    }

    /// <summary>
    /// Counts the loaded shipments whose delivery has been revoked from dispatch.
    /// </summary>
    private void CalculateRevokedShipments()
    {
        RevokedShipments = ShipmentsClone.Count(shi => !shi.SHI_Trashed && shi.Delivery.DEL_DispatchRevoked);
    }

    /// <summary>
    /// Resource lists get the offices the setting selects for each part: vehicles and employees
    /// for Resources, subcontractors and hubs for their parts, and the route and container lists
    /// (when this view model has them) for theirs.
    /// </summary>
    private void AddOfficesToResources(StateWindowSettings swg)
    {
        var resourceOffices = GetOffices(swg, SOP_StateWindowOfficeSelectionPart.Resources);
        _resources.AddVehicles(resourceOffices);
        _resources.AddEmployees(resourceOffices);
        _resources.AddSubcontractors(GetOffices(swg, SOP_StateWindowOfficeSelectionPart.Subcontractors));
        _resources.AddHubs(GetOffices(swg, SOP_StateWindowOfficeSelectionPart.Hubs));
        _routes?.AddRoutes(GetOffices(swg, SOP_StateWindowOfficeSelectionPart.Routes));
        _containers?.AddContainers(GetOffices(swg, SOP_StateWindowOfficeSelectionPart.Containers));
    }

    /// <summary>
    /// A shipment goes to the unassigned list when it lacks the resource kind UnassignedDataSource
    /// names (vehicles by default), and to the unassigned-resource list, the one suggestions work
    /// on, when it has no employee, vehicle or subcontractor at all.
    /// </summary>
    private void AddShipmentToUnassignedList(ShipmentViewModel shi)
    {
        var unassigned = _unassignedDataSource switch
        {
            DataSource.Trailers => shi.SHI_VHC_Id_Trailer == 0,
            DataSource.Employees => shi.SHI_EMP_Id == 0,
            DataSource.Containers => shi.Delivery.CON_Id == 0,
            _ => shi.SHI_VHC_Id == 0,
        };
        if (unassigned)
            _unassignedShipments.AddShipment(shi);
        if (shi.SHI_EMP_Id == 0 && shi.SHI_VHC_Id == 0 && shi.SHI_SCO_Id == 0)
            _unassignedResourceShipments.AddShipment(shi);
    }

    /// <summary>
    /// Runs every loaded shipment through every window as one multi-update; each window keeps,
    /// adds or drops the rows by its own rules. The cached row values and the summaries are
    /// refreshed once afterwards, as a multi-update leaves them to its caller.
    /// </summary>
    private void UpdateShipmentsInWindows()
    {
        var shipments = ShipmentsClone;
        foreach (var window in WindowsViewModels)
        {
            foreach (var shipment in shipments)
                window.UpdateShipment(shipment, ActiveDate, null, true, null, null);
            window.UpdateCacheValues();
        }
        UpdateSummaries();
    }

    /// <summary>
    /// A consignment delivery has one row in the consignment view, added with its lead shipment;
    /// the row goes when the lead shipment is no consignment any more or is trashed.
    /// </summary>
    private void UpdateShipmentInConsignmentView(ShipmentViewModel shipment)
    {
        if (_consignmentsViewModel == null)
            return;
        var rows = _consignmentsViewModel.Consignments;
        var row = rows.ToList().Find(r => r.Delivery == shipment.Delivery);
        var isConsignment = shipment.ShipmentConsignmentType == ShipmentViewModel.ShipmentConsignmentTypes.Consignment && !shipment.SHI_Trashed;
        if (isConsignment && row == null)
            rows.Add(new ConsignmentRowViewModel(shipment.Delivery));
        else if (!isConsignment && row != null && shipment.ShipmentConsignmentType != ShipmentViewModel.ShipmentConsignmentTypes.Consiged)
            rows.Remove(row);
    }

    /// <summary>
    /// The maps draw the shipments of the resource they follow; when that resource holds the
    /// changed shipment (or the shipment is not known, null), the map is told to draw it again.
    /// </summary>
    private void UpdateMapMarkers(int? SHI_Id)
    {
        foreach (var map in new[] { _mapViewModel, _overviewMapViewModel })
        {
            var resource = map?.SelectedResource;
            if (resource != null && (SHI_Id == null || resource.ShipmentsClone.Exists(s => s.SHI_Id == SHI_Id)))
                map.UpdateSelectedResource(resource);
        }
    }

    /// <summary>
    /// Runs by the data verifier once a minute: the minute countdowns follow the clock.
    /// </summary>
    private void UpdateMinuteValuesForShipments()
    {
        foreach (var shipment in ShipmentsClone)
            shipment.UpdateMinuteValues(false);
    }

    /// <summary>
    /// Filters that compare with the current time are evaluated again in every window.
    /// </summary>
    private void VerifyShipmentsFilterTime()
    {
        WindowsViewModels.ForEach(w => w.RefreshFilter());
    }

    /// <summary>
    /// Marks each vehicle and driver of the office with the cold and warm readings the server
    /// reports as out of range; the others are cleared.
    /// </summary>
    private void LoadInvalidLogData(int OFF_Id)
    {
        var logData = _dispatchV2DataSource.GetInvalidLogData(OFF_Id);
        foreach (var resource in _resources.ItemsClone.OfType<VehicleDriverResourceBaseViewModel>())
        {
            var data = logData.Find(d => d.OFF_Id == resource.OFF_Id &&
                (resource is VehicleViewModel vhc ? d.VHC_Id == vhc.VHC_Id : resource is EmployeeViewModel emp && d.EMP_Id == emp.EMP_Id));
            resource.Cold = data?.ColdCount > 0;
            resource.Warm = data?.WarmCount > 0;
        }
    }

    /// <summary>
    /// Whether any resource (subcontractor, hub, route, vehicle, trailer or employee) is selected;
    /// the search asks with null.
    /// </summary>
    private bool IsResourceSelected(object resource)
    {
        return _selectedSubcontractor != null || _selectedHub != null || _selectedRoute != null
            || _selectedVehicle != null || _selectedTrailer != null || _selectedEmployee != null;
    }

    private bool FilterPackageLabelReport(object item)
    {
        // As for freight bills: non-report entries pass, reports must be eligible and active.
        if (item is not Cyritia.Main.Common.CacheItems.SelectableItems.Report report)
        {
            return true;
        }

        return report.REP_EligiblePackageLabel && report.Active;
    }

    /// <summary>
    /// Asks the server which records changed since the last verification (the first call asks for
    /// everything) and fetches again each one this view holds with an older update counter or
    /// change time, or does not hold; the fetched records go through IncomingMessage as
    /// verification data. minutes is how far behind the server time the check looks.
    /// </summary>
    private void VerifyData(int minutes)
    {
        // Runs on the incoming message thread, so a failed check is logged and the thread goes on.
        try
        {
            var data = _dispatchV2DataSource.GetVerificationData(OFF_Id, REG_Ids, _lastVerifyDataServerTime, minutes * 60);

            var deliveries = new List<OfficeIdAndId>();
            foreach (var d in data.Deliveries)
            {
                var del = _deliveries[d.OFF_Id, d.DEL_Id];
                var shi = _shipments[d.OFF_Id, d.SHI_Id];
                if (del == null || shi == null
                    || FirstLaterThanSecond(d.DEL_DeliveryUpdateCounter, del.DEL_DeliveryUpdateCounter)
                    || FirstLaterThanSecond(d.DEL_ScanningStubsUpdateCounter, del.DEL_ScanningStubsUpdateCounter)
                    || FirstLaterThanSecond(d.SHI_ShipmentUpdateCounter, shi.SHI_ShipmentUpdateCounter)
                    || FirstLaterThanSecond(d.SHI_ShipmentCostUpdateCounter, shi.SHI_ShipmentCostUpdateCounter)
                    || FirstLaterThanSecond(d.SHI_ResourceSuggestionUpdateCounter, shi.SHI_ResourceSuggestionUpdateCounter)
                    || FirstLaterThanSecond(d.SHI_SortingAndEstimatedTimesUpdateCounter, shi.SHI_SortingAndEstimatedTimesUpdateCounter))
                {
                    if (!deliveries.Exists(x => x.OFF_Id == d.OFF_Id && x.Id == d.DEL_Id))
                        deliveries.Add(new OfficeIdAndId(d.OFF_Id, d.DEL_Id));
                }
            }
            if (deliveries.Count > 0)
            {
                foreach (var delivery in _dispatchV2DataSource.GetMultipleDeliveries(deliveries).Deliveries)
                    IncomingMessage(delivery, true);
            }

            foreach (var ftm in data.FreeTextMessages)
            {
                var local = _freeTextMessagesData[ftm.OFF_Id, ftm.FTM_Id];
                if (local == null || local.FTM_Changed < ftm.FTM_Changed)
                    IncomingMessage(_dispatchV2DataSource.GetSingleFreeTextMessage(ftm.OFF_Id, ftm.FTM_Id), true);
            }

            foreach (var sca in data.ShipmentChanges)
            {
                if (_shipmentChangesData[sca.OFF_Id, sca.SCA_Id] == null)
                    IncomingMessage(_dispatchV2DataSource.GetSingleShipmentChange(sca.OFF_Id, sca.SCA_Id), true);
            }

            foreach (var wse in data.WorkingSessions)
            {
                var local = _workingSessions[wse.OFF_Id, wse.SWR_WSE_Id];
                if (local == null || local.SWR_Changed < wse.SWR_Changed)
                    IncomingMessage(_dispatchV2DataSource.GetSingleWorkingSession(wse.OFF_Id, wse.SWR_WSE_Id), true);
            }

            _lastVerifyDataServerTime = data.VerifyDataServerTime;
        }
        catch (Exception ex)
        {
            _cyritiaLogger.LogError(ex, "");
        }
    }

    #region Incoming records

    /// <summary>
    /// A delivery that is loaded takes the new data; an unknown one is added. Its shipments are
    /// registered and placed again; shipments the delivery no longer holds leave the resources and
    /// windows.
    /// </summary>
    private void IncomingDelivery(Delivery model)
    {
        var deliveryViewModel = _deliveries[model.OFF_Id, model.DEL_Id];
        if (deliveryViewModel != null)
        {
            deliveryViewModel.UpdateData(model);
        }
        else
        {
            deliveryViewModel = _databaseDataDeliveryViewModelFactory.Create(this, model);
            _deliveries[deliveryViewModel.OFF_Id, deliveryViewModel.DEL_Id] = deliveryViewModel;
        }

        foreach (var shipment in deliveryViewModel.Shipments.ToList())
        {
            if (!model.Shipments.Exists(s => s.SHI_Id == shipment.SHI_Id))
            {
                _shipments.Remove(shipment.OFF_Id, shipment.SHI_Id);
                RemoveShipmentFromResources(shipment);
                WindowsViewModels.ForEach(w => w.RemoveShipment(shipment));
                continue;
            }
            _shipments[shipment.OFF_Id, shipment.SHI_Id] = shipment;
            UpdateShipment(shipment);
        }

        CalculateRevokedShipments();
    }

    private void IncomingShipmentCost(ShipmentCost model)
    {
        var shipment = _shipments[model.OFF_Id, model.SHI_Id];
        if (shipment != null && shipment.SetShipmentCostData(model, true))
            WindowsViewModels.ForEach(w => w.UpdateShipmentCost(shipment));
    }

    private void IncomingShipmentSortingAndEstimatedTimes(ShipmentSortingAndEstimatedTimes model)
    {
        var shipment = _shipments[model.OFF_Id, model.SHI_Id];
        if (shipment != null && shipment.SetSortingAndEstimatedTimesUpdateData(model))
            UpdateShipment(shipment);
    }

    private void IncomingShipmentResourceSuggestion(ResourceSuggestion model)
    {
        var shipment = _shipments[model.OFF_Id, model.SHI_Id];
        if (shipment != null && shipment.SetResourceSuggestionData(model))
            UpdateShipment(shipment);
    }

    /// <summary>
    /// The delivery status is taken along, as this is a live update of one shipment.
    /// </summary>
    private void IncomingShipmentUpdate(ShipmentUpdate model)
    {
        var shipment = _shipments[model.OFF_Id, model.SHI_Id];
        if (shipment != null && shipment.SetShipmentUpdateData(model, true))
            UpdateShipment(shipment);
    }

    private void IncomingCustomer(Customer model)
    {
        var customerViewModel = _customers[model.OFF_Id, model.CUS_Id];
        if (customerViewModel != null)
        {
            customerViewModel.UpdateData(model);
        }
        else
        {
            customerViewModel = _databaseDataCustomerViewModelFactory.Create(model);
            _customers[customerViewModel.OFF_Id, customerViewModel.CUS_Id] = customerViewModel;
        }
    }

    /// <summary>
    /// A scanning stub carries the scans just registered, so they are added to the ones the
    /// delivery holds.
    /// </summary>
    private void IncomingDeliveryScanningStub(DeliveryScanningStub model)
    {
        var deliveryViewModel = _deliveries[model.OFF_Id, model.DEL_Id];
        if (deliveryViewModel == null || !deliveryViewModel.SetScanningStubData(model, true))
            return;
        deliveryViewModel.UpdateData();
        foreach (var shipment in deliveryViewModel.Shipments.ToList())
            WindowsViewModels.ForEach(w => w.UpdateShipment(shipment, ActiveDate, null, false, null, null));
    }

    private void IncomingFerryDeparture(FerryDeparture model)
    {
        var ferryDepartureViewModel = _ferryDepartures[model.OFF_Id, model.FDE_Id];
        if (ferryDepartureViewModel != null)
        {
            ferryDepartureViewModel.UpdateData(model);
        }
        else
        {
            ferryDepartureViewModel = _databaseDataFerryDepartureViewModelFactory.Create(model);
            _ferryDepartures[ferryDepartureViewModel.OFF_Id, ferryDepartureViewModel.FDE_Id] = ferryDepartureViewModel;
        }
    }

    /// <summary>
    /// As at load, the booking points at its departure.
    /// </summary>
    private void IncomingFerryBooking(FerryBooking model)
    {
        var ferryBookingViewModel = _ferryBookings[model.OFF_Id, model.FBO_Id];
        if (ferryBookingViewModel != null)
        {
            ferryBookingViewModel.UpdateData(model);
        }
        else
        {
            ferryBookingViewModel = _ferryBookingViewModelFactory.Create(model);
            _ferryBookings[ferryBookingViewModel.OFF_Id, ferryBookingViewModel.FBO_Id] = ferryBookingViewModel;
        }
        ferryBookingViewModel.FerryDeparture = _ferryDepartures[ferryBookingViewModel.OFF_Id, ferryBookingViewModel.FBO_FDE_Id];
    }

    /// <summary>
    /// The booking resource replaces the one with its id, and is linked to its booking and to its
    /// employee or else its vehicle, as at load.
    /// </summary>
    private void IncomingFerryBookingResource(FerryBookingResource model)
    {
        var old = _ferryBookingResources[model.OFF_Id, model.FBR_Id];
        old?.FerryBooking?.BookingResources.Remove(old);

        var ferryBookingResourceViewModel = _ferryBookingResourceViewModelFactory.Create(model);
        ferryBookingResourceViewModel.FerryBooking = _ferryBookings[ferryBookingResourceViewModel.OFF_Id, ferryBookingResourceViewModel.FBR_FBO_Id];
        ferryBookingResourceViewModel.FerryBooking?.BookingResources.Add(ferryBookingResourceViewModel, false);
        if (ferryBookingResourceViewModel.FBR_EMP_Id != 0)
            ferryBookingResourceViewModel.Resource = Resources.GetEmployee(ferryBookingResourceViewModel.OFF_Id, ferryBookingResourceViewModel.FBR_EMP_Id);
        else if (ferryBookingResourceViewModel.FBR_VHC_Id != 0)
            ferryBookingResourceViewModel.Resource = Resources.GetVehicle(ferryBookingResourceViewModel.OFF_Id, ferryBookingResourceViewModel.FBR_VHC_Id);
        _ferryBookingResources[ferryBookingResourceViewModel.OFF_Id, ferryBookingResourceViewModel.FBR_Id] = ferryBookingResourceViewModel;
    }

    /// <summary>
    /// The shipment leaves its former booking; setting its booking id adds it to the new one.
    /// </summary>
    private void IncomingFerryShipmentUpdate(FerryShipmentUpdate model)
    {
        var shipment = _shipments[model.OFF_Id, model.SHI_Id];
        if (shipment == null)
            return;
        if (shipment.FerryBooking != null && shipment.FerryBooking.FBO_Id != model.FBO_Id)
            shipment.FerryBooking.DeleteShipment(shipment);
        shipment.SHI_FBO_Id = model.FBO_Id;
    }

    /// <summary>
    /// The report of a route optimisation goes to the vehicle or driver rows it was run for.
    /// </summary>
    private void IncomingOptimizationReport(OptimizationReport model)
    {
        var resources = new List<VehicleDriverResourceBaseViewModel>();
        if (model.VHC_Id != 0)
            resources.AddRange(_resources.GetVehicles(model.OFF_Id, model.VHC_Id));
        if (model.EMP_Id != 0)
            resources.AddRange(_resources.GetEmployees(model.OFF_Id, model.EMP_Id));
        foreach (var resource in resources)
            resource.ETALastOptimizationReport = model;
    }

    #endregion Incoming records

    /// <summary>
    /// Takes a shipment out of every resource, container, route and unassigned list, adds it back
    /// where its current fields say (as the load does), and updates its rows in the windows, the
    /// consignment view and the map.
    /// </summary>
    private void UpdateShipment(ShipmentViewModel shipment)
    {
        RemoveShipmentFromResources(shipment);
        AddShipmentsToResources([shipment]);
        WindowsViewModels.ForEach(w => w.UpdateShipment(shipment, ActiveDate, null, false, null, null));
        UpdateShipmentInConsignmentView(shipment);
        UpdateMapMarkers(shipment.SHI_Id);
    }

    private void RemoveShipmentFromResources(ShipmentViewModel shipment)
    {
        foreach (var list in new[] { _resources, _containers, _routes })
        {
            if (list == null)
                continue;
            foreach (var resource in list.ItemsClone)
                resource?.Shipments.RemoveShipment(shipment);
        }
        _unassignedShipments.RemoveShipment(shipment);
        _unassignedResourceShipments.RemoveShipment(shipment);
    }
}
