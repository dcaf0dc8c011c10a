/*
 * Turns live messages and loaded delivery data into keyed view-model collections, counts pending
 * items and links shipments to resources, containers, routes and ferry bookings. Live free-text
 * messages, shipment changes, position logs, queue positions and working sessions are inserted or
 * updated in their keyed collections, and the pending counts are recalculated on the background
 * worker. A full load runs in a fixed order: LoadDataFromDatabase fills `_deliveryData`, then
 * CreateDeliveryAndShipmentViewModels rebuilds every collection from it and releases it.
 * ChangeStateWindowSetting hides the lists and windows, clears events and maps, applies the
 * settings, links shipments, replays positions and shows everything again, timing each step with
 * AddDataLoadInformation.
 */
using AsyncAwaitBestPractices.MVVM;
using Microsoft.Win32;
using Microsoft.Extensions.Logging;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Logic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Cache;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.DispatchV2.ShipmentsView;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows;
using System.Xml.Serialization;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;
using Cyritia.Main.Order.DispatchV2.DeliveryData;
using System.CodeDom;
using WorkingSession = Cyritia.Main.Model.Dispatch.WorkingSession;
using StateWindowSettings = Cyritia.Main.Model.StateWindowSettings;

namespace Cyritia.Main.Order.DispatchV2
{
    public partial class DispatchViewModel
    {
        /// <summary>
        /// Incoming free text message.
        /// </summary>
        /// <param name="model">Free text message.</param>
        public void IncomingFreeTextMessage(FreeTextMessage model)
        {
            // Messages are keyed by office and message id, so a repeated message updates the
            // existing view model instead of adding a second entry.
            var ftmViewModel = _freeTextMessagesData[model.OFF_Id, model.FTM_Id];
            if (ftmViewModel != null)
            {
                // After updating in place, the two notifications tell bound views to filter and
                // sort again, because the changed fields may move the message into or out of a
                // view or change its position.
                ftmViewModel.UpdateData(model);
                ftmViewModel.OnPropertyChanged("FilterChanged");
                ftmViewModel.OnPropertyChanged("SortingChanged");
            }
            else
            {
                ftmViewModel = _freeTextMessageViewModelFactory.Create(model);
                _freeTextMessagesData[model.OFF_Id, model.FTM_Id] = ftmViewModel;
            }

            // Any new or updated message can change how many unnoticed messages pass the filter,
            // so the count is requested after each insert or update.
            CalculatePendingFreeTextMessageCount();
        }

        public bool HasPendingFreeTextMessages
        {
            get
            {
                return (PendingFreeTextMessages > 0);
            }
        }

        public int PendingFreeTextMessages
        {
            get
            {
                return _pendingFreeTextMessages;
            }
            set
            {
                if (_pendingFreeTextMessages != value)
                {
                    // HasPendingFreeTextMessages is derived from this value and has no setter, so
                    // its change must be raised here as well or bindings to it would go stale.
                    _pendingFreeTextMessages = value;
                    OnPropertyChanged("PendingFreeTextMessages");
                    OnPropertyChanged("HasPendingFreeTextMessages");
                }
            }
        }

        public void CalculatePendingFreeTextMessageCount()
        {
            // The count is queued on the background worker under a fixed name instead of being
            // computed inline.
            _backgroundTaskWorker.Enqueue("CalculatePendingFreeTextMessageCount", () => InnerCalculatePendingFreeTextMessageCount(), 1000, 10000);
        }

        protected void InnerCalculatePendingFreeTextMessageCount()
        {
            var list = _freeTextMessagesData.Items;
            var pendingFreeTextMessages = 0;

            // Iterates over a copy of the items, so messages that arrive while the count runs
            // don't disturb the loop.
            foreach (var item in new List<FreeTextMessageViewModel>(list))
            {
                // A message counts as pending only if it hasn't been noticed and passes the
                // current filter; with no filter set, every unnoticed message counts. Example:
                // five messages, two noticed and one rejected by the filter, give a count of 2.
                if (item.FTM_Noticed)
                {
                    continue;
                }

                if (_filter != null && !_filter.MatchesFilter(item))
                {
                    continue;
                }

                pendingFreeTextMessages++;
            }

            // Assigned once after the loop, so the setter raises change notifications at most once
            // per count and only if the value differs.
            PendingFreeTextMessages = pendingFreeTextMessages;
        }

        /// <summary>
        /// Loads the free text messages history list
        /// </summary>
        /// <param name="dateFrom">Date from</param>
        /// <param name="dateTo">Date to</param>
        public void LoadFreeTextMessagesHistory(DateTime dateFrom, DateTime dateTo)
        {
            // History is kept in its own collection, separate from the live messages in
            // `_freeTextMessagesData`, and is emptied before each load so only the requested date
            // range remains.
            var ftmList = _dispatchV2DataSource.GetFreeTextMessages(OFF_Id, dateFrom, dateTo);
            _freeTextMessagesHistoryData.Clear();
            foreach (var ftm in ftmList)
            {
                var ftmViewModel = _freeTextMessageViewModelFactory.Create(ftm);
                _freeTextMessagesHistoryData[ftm.OFF_Id, ftm.FTM_Id] = ftmViewModel;
            }
        }

        public string SecondaryResourceTerminology
        {
            get
            {
                // Picks the label from the office's master resource type: employee and vehicle
                // offices each get their own terminology key, and any other type yields an empty
                // string.
                if (_cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Employee)
                {
                    return TerminologyProvider.GetTerminology("DSW_FTM_LVH_Employee");
                }

                if (_cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Vehicle)
                {
                    return TerminologyProvider.GetTerminology("DSW_FTM_LVH_Vehicle");
                }

                return "";
            }
        }

        /// <summary>
        /// Incoming shipment change.
        /// </summary>
        /// <param name="model">Shipment change.</param>
        public void IncomingShipmentChange(ShipmentChange model)
        {
            // If the shipment isn't loaded yet, its delivery is loaded through a fresh delivery
            // view model and reactivated, and the shipment is then looked up again.
            var shipmentViewModel = _shipments[model.OFF_Id, model.SCA_SHI_Id];

            if (shipmentViewModel == null)
            {
                var deliveryViewModel = _dataOrderDeliveryFactory.Create();
                deliveryViewModel.Load(model.OFF_Id, model.DEL_Id, false, true);
                deliveryViewModel.ReactivateOrder();
                // This second lookup can still return null; the shipment change is stored anyway,
                // and the map update then gets a null id through the `?.` operator.
                shipmentViewModel = _shipments[model.OFF_Id, model.SCA_SHI_Id];
            }

            // Changes are keyed by office and change id, so a repeated change updates its view
            // model and raises the filter and sorting notifications, while a new one is created
            // with this view model passed in.
            var shipmentChangeViewModel = _shipmentChangesData[model.OFF_Id, model.SCA_Id];
            if (shipmentChangeViewModel != null)
            {
                shipmentChangeViewModel.UpdateData(model);
                shipmentChangeViewModel.OnPropertyChanged("FilterChanged");
                shipmentChangeViewModel.OnPropertyChanged("SortingChanged");
            }
            else
            {
                shipmentChangeViewModel = _shipmentChangeViewModelFactory.Create(model, this);
                _shipmentChangesData[model.OFF_Id, model.SCA_Id] = shipmentChangeViewModel;
            }

            CalculatePendingChangesCount();
            UpdateMapMarkers(shipmentViewModel?.SHI_Id);
        }

        public bool HasPendingChanges
        {
            get
            {
                return (PendingChanges > 0);
            }
        }

        public int PendingChanges
        {
            get
            {
                return _pendingChanges;
            }
            set
            {
                if (_pendingChanges != value)
                {
                    // HasPendingChanges is derived from this value, so both notifications are
                    // raised together and only when the value actually changes.
                    _pendingChanges = value;
                    OnPropertyChanged("PendingChanges");
                    OnPropertyChanged("HasPendingChanges");
                }
            }
        }

        protected void CalculatePendingChangesCount()
        {
            // Important: Calculating this may take a while if we have many shipments, so do it in the background.
            _backgroundTaskWorker.Enqueue("CalculatePendingChangesCount", () => LocalCalculatePendingChangesCount(), 1000, 10000);
        }

        protected void LocalCalculatePendingChangesCount()
        {
            var pendingChanges = 0;

            // Counts over a copy of the change list; a change counts as pending exactly when
            // FilterShipmentChanges returns true for it.
            foreach (var shipmentChangeViewModel in new List<ShipmentChangeViewModel>(_shipmentChangesData.Items))
            {
                if (FilterShipmentChanges(shipmentChangeViewModel))
                {
                    pendingChanges++;
                }
            }

            PendingChanges = pendingChanges;
        }

        private void IncomingPositionLog(PositionLog model)
        {
            // Only positive ids are stored. A log that carries both a vehicle and an employee id
            // is stored in both collections, and resources are updated whether or not either id is
            // set.
            if (model.POL_VHC_Id > 0)
            {
                _vehiclePositionLogs[model.OFF_Id, model.POL_VHC_Id] = model;
            }

            if (model.POL_EMP_Id > 0)
            {
                _employeePositionLogs[model.OFF_Id, model.POL_EMP_Id] = model;
            }

            Resources.UpdatePositionLog(model);
        }

        private void IncomingQueuePosition(QueuePosition model)
        {
            // Follows the same rule as position logs: positive vehicle and employee ids each get
            // an entry, and the resources are always updated.
            if (model.VHC_Id > 0)
            {
                _vehicleQueuePositions[model.OFF_Id, model.VHC_Id] = model;
            }

            if (model.EMP_Id > 0)
            {
                _employeeQueuePositions[model.OFF_Id, model.EMP_Id] = model;
            }

            Resources.UpdateQueuePosition(model);
        }

        private void IncomingWorkingSession(WorkingSession model)
        {
            var workingSessionViewModel = _workingSessions[model.OFF_Id, model.WSE_Id];
            if (workingSessionViewModel != null)
            {
                workingSessionViewModel.UpdateData(model);
            }
            else
            {
                workingSessionViewModel = _databaseDataWorkingSessionViewModelFactory.Create(model);
                _workingSessions[model.OFF_Id, model.WSE_Id] = workingSessionViewModel;
            }

            // Employees and vehicles are connected with the session before a logoff is handled, so
            // resources see the final state of a session that is about to be removed.
            _resources.ConnectEmployeesAndVehicles(workingSessionViewModel);

            // A logged-off session leaves the collection, so later messages for it create a new
            // view model rather than update this one.
            if (workingSessionViewModel.Logoff)
            {
                _workingSessions.Remove(workingSessionViewModel.OFF_Id, workingSessionViewModel.WSE_Id);
            }
        }

        public Cyritia.Main.Common.CacheItems.ImplementationV2.ListCollectionViewEx<Cyritia.Main.Common.CacheItems.SelectableItems.FerryDeparture> FerryDeparturesCache
        {
            get
            {
                // Built and loaded for the office on the first get only; later gets return the
                // view of the same list without reloading it.
                if (_ferryDeparturesCache == null)
                {
                    _ferryDeparturesCache = _implementationV2FilteredListFactory.Create<Cyritia.Main.Common.CacheItems.SelectableItems.FerryDeparture, Cyritia.Main.Model.Cache.FerryDeparture>();
                    _cache.FerryDepartures.LoadSelectableItems(OFF_Id, SelectableItem.Types.CurrentFilterAndMonitorGroupsActiveGroups, _ferryDeparturesCache);
                }

                return _ferryDeparturesCache.View;
            }
        }

        private static List<int> GetOffices(StateWindowSettings swg, SOP_StateWindowOfficeSelectionPart SOP_Id)
        {
            var offices = new List<int>();
            // Keeps the office ids of selections whose part id equals the given part, in their
            // original order; the result is empty when no selection matches.
            foreach (var sos in swg.StateWindowOfficeSelections)
            {
                if (sos.SOS_SOP_Id == (int)SOP_Id)
                {
                    offices.Add(sos.OFF_Id);
                }
            }
            return offices;
        }

        public StateWindowSettings DispatchSetting
        {
            get
            {
                return _dispatchSetting;
            }
        }

        public List<WorkingSessionViewModel> WorkingSessionsClone => _workingSessions.ItemsClone;

        /// <summary>
        /// Loads delivery data from the database and saves it in `_deliveryData`, which is swapped out at a later point.
        /// </summary>
        private void LoadDataFromDatabase()
        {
            // Environment.TickCount is in milliseconds, so `_deliveryDataLoadTicks` holds the load
            // time in milliseconds.
            var start = Environment.TickCount;
            _deliveryData = _dispatchV2DataSource.GetAll(OFF_Id, REG_Ids);
            _deliveryDataLoadTicks = Environment.TickCount - start;
        }

        /// <summary>
        /// Clears all current view models and creates new ones from the delivery data loaded in `_deliveryData`.
        /// This step should always come directly after `LoadDataFromDatabase` since we are assuming that delivery data is already loaded.
        /// </summary>
        private void CreateDeliveryAndShipmentViewModels()
        {
            // The collections are filled in dependency order: messages, customers, ferry
            // departures, bookings and booking resources first, then deliveries and shipments,
            // then changes, working sessions, positions and queue positions.
            var start = Environment.TickCount;

            // Free-text messages must be loaded before deliveries, since
            // deliveries will use free-text messages.
            _freeTextMessagesData.Clear();
            foreach (var freeTextMessage in _deliveryData.FreeTextMessages)
            {
                var freeTextMessageViewModel = _freeTextMessageViewModelFactory.Create(freeTextMessage);
                _freeTextMessagesData[freeTextMessageViewModel.OFF_Id, freeTextMessageViewModel.FTM_Id] = freeTextMessageViewModel;
            }

            // Customers must be loaded before deliveries, since
            // deliveries will use customers.
            _customers.Clear();
            foreach (var customer in _deliveryData.Customers)
            {
                var customerViewModel = _databaseDataCustomerViewModelFactory.Create(customer);
                _customers[customerViewModel.OFF_Id, customerViewModel.CUS_Id] = customerViewModel;
            }

            // Ferry departures must be loaded before deliveries and bookings.
            _ferryDepartures.Clear();
            _ferryBookings.Clear();
            _ferryBookingResources.Clear();

            foreach (var ferryDeparture in _deliveryData.FerryDepartures)
            {
                var ferryDepartureViewModel = _databaseDataFerryDepartureViewModelFactory.Create(ferryDeparture);
                _ferryDepartures[ferryDepartureViewModel.OFF_Id, ferryDepartureViewModel.FDE_Id] = ferryDepartureViewModel;
            }

            // Ferry booking and booking resources must be loaded before deliveries.
            foreach (var ferryBooking in _deliveryData.FerryBookings)
            {
                var ferryBookingViewModel = _ferryBookingViewModelFactory.Create(ferryBooking);
                // Each booking is linked to its departure by office and departure id, which is why
                // departures are filled in the loop above.
                ferryBookingViewModel.FerryDeparture = _ferryDepartures[ferryBookingViewModel.OFF_Id, ferryBookingViewModel.FBO_FDE_Id];
                _ferryBookings[ferryBookingViewModel.OFF_Id, ferryBookingViewModel.FBO_Id] = ferryBookingViewModel;
            }

            foreach (var ferryBookingResource in _deliveryData.FerryBookingResources)
            {
                // A failure for one booking resource is logged and the loop goes on to the next
                // one. Example: when no booking matches FBR_FBO_Id, FerryBooking is null, the call
                // on BookingResources throws, and that resource isn't stored.
                try
                {
                    var ferryBookingResourceViewModel = _ferryBookingResourceViewModelFactory.Create(ferryBookingResource);
                    ferryBookingResourceViewModel.FerryBooking = _ferryBookings[ferryBookingResourceViewModel.OFF_Id, ferryBookingResourceViewModel.FBR_FBO_Id];
                    ferryBookingResourceViewModel.FerryBooking.BookingResources.Add(ferryBookingResourceViewModel, false);
                    // A resource with an employee id is linked to the employee; only when the
                    // employee id is zero is the vehicle id used.
                    if (ferryBookingResourceViewModel.FBR_EMP_Id != 0)
                    {
                        ferryBookingResourceViewModel.Resource = Resources.GetEmployee(ferryBookingResourceViewModel.OFF_Id, ferryBookingResourceViewModel.FBR_EMP_Id);
                    }
                    else if (ferryBookingResourceViewModel.FBR_VHC_Id != 0)
                    {
                        ferryBookingResourceViewModel.Resource = Resources.GetVehicle(ferryBookingResourceViewModel.OFF_Id, ferryBookingResourceViewModel.FBR_VHC_Id);
                    }

                    _ferryBookingResources[ferryBookingResourceViewModel.OFF_Id, ferryBookingResourceViewModel.FBR_Id] = ferryBookingResourceViewModel;
                }
                catch (Exception ex)
                {
                    _cyritiaLogger.LogError(ex, string.Empty);
                }
            }

            if (_ferriesViewModel != null)
            {
                // The ferries view is reloaded from this view model only once it exists, after all
                // ferry collections are filled.
                FerriesViewModel.Load(this);
            }

            // now the ferry data, deliveries and shipments can be loaded
            _deliveries.Clear();
            _shipments.Clear();

            // Each delivery view model brings its own shipments. Each shipment is registered by
            // office and shipment id and updated in the consignment view, and trashed shipments go
            // into a separate collection.
            foreach (var delivery in _deliveryData.Deliveries)
            {
                var deliveryViewModel = _databaseDataDeliveryViewModelFactory.Create(this, delivery);
                _deliveries[deliveryViewModel.OFF_Id, deliveryViewModel.DEL_Id] = deliveryViewModel;

                foreach (var shipment in deliveryViewModel.Shipments)
                {
                    _shipments[shipment.OFF_Id, shipment.SHI_Id] = shipment;
                    UpdateShipmentInConsignmentView(shipment);
                }

                foreach (var trashedShipment in deliveryViewModel.TrashedShipments)
                {
                    _trashedShipments[trashedShipment.OFF_Id, trashedShipment.SHI_Id] = trashedShipment;
                }
            }

            _shipmentChangesData.Clear();
            foreach (var shipmentChange in _deliveryData.ShipmentChanges)
            {
                var shipmentChangeViewModel = _shipmentChangeViewModelFactory.Create(shipmentChange, this);
                _shipmentChangesData[shipmentChangeViewModel.OFF_Id, shipmentChangeViewModel.SCA_Id] = shipmentChangeViewModel;
            }

            _workingSessions.Clear();
            foreach (var workingSession in _deliveryData.WorkingSessions)
            {
                var workingSessionViewModel = _databaseDataWorkingSessionViewModelFactory.Create(workingSession);
                _workingSessions[workingSessionViewModel.OFF_Id, workingSessionViewModel.WSE_Id] = workingSessionViewModel;
            }

            _vehiclePositionLogs.Clear();
            _employeePositionLogs.Clear();
            foreach (var positionLog in _deliveryData.PositionLogs)
            {
                // As with live logs, a position log with both a vehicle and an employee id goes
                // into both collections.
                if (positionLog.POL_VHC_Id != 0)
                {
                    _vehiclePositionLogs[positionLog.OFF_Id, positionLog.POL_VHC_Id] = positionLog;
                }

                if (positionLog.POL_EMP_Id != 0)
                {
                    _employeePositionLogs[positionLog.OFF_Id, positionLog.POL_EMP_Id] = positionLog;
                }
            }

            _vehicleQueuePositions.Clear();
            _employeeQueuePositions.Clear();
            foreach (var queuePositions in _deliveryData.QueuePositions)
            {
                if (queuePositions.VHC_Id != 0)
                {
                    _vehicleQueuePositions[queuePositions.OFF_Id, queuePositions.VHC_Id] = queuePositions;
                }

                if (queuePositions.EMP_Id != 0)
                {
                    _employeeQueuePositions[queuePositions.OFF_Id, queuePositions.EMP_Id] = queuePositions;
                }
            }

            // The loaded data is released here, so each call of this method needs a fresh
            // LoadDataFromDatabase before it.
            _deliveryData = null;

            AddDataLoadInformation("Created viewmodels for " + _shipments.ItemsClone.Count + " shipments", start);
        }

        private void UpdatePositionsAndQueuePositions()
        {
            // Replays the stored position logs and queue positions into the resources, which is
            // why ChangeStateWindowSetting calls this after shipments and resources have been
            // linked again.
            foreach (var positionLog in _vehiclePositionLogs.ItemsClone)
            {
                Resources.UpdatePositionLog(positionLog);
            }

            foreach (var positionLog in _employeePositionLogs.ItemsClone)
            {
                Resources.UpdatePositionLog(positionLog);
            }

            foreach (var queuePosition in _employeeQueuePositions.ItemsClone)
            {
                Resources.UpdateQueuePosition(queuePosition);
            }

            foreach (var queuePosition in _vehicleQueuePositions.ItemsClone)
            {
                Resources.UpdateQueuePosition(queuePosition);
            }
        }

        private void ConnectShipmentsAndResources()
        {
            // All target lists suspend shipment updates during the bulk assignment and the
            // unassigned lists are cleared, so the rebuild starts from empty lists. Containers and
            // routes are optional and only touched when they exist.
            _unassignedResourceShipments.SuspendShipmentUpdates = true;
            _unassignedShipments.SuspendShipmentUpdates = true;

            _unassignedResourceShipments.Clear();
            _unassignedShipments.Clear();
            _resources.SuspendShipmentUpdates = true;
            if (_containers != null)
            {
                _containers.SuspendShipmentUpdates = true;
            }
            if (_routes != null)
            {
                _routes.SuspendShipmentUpdates = true;
            }

            // Employees and vehicles are connected before shipments are added, because the
            // assignment below matches shipments to resources by working session.
            _resources.ConnectEmployeesAndVehicles();
            AddShipmentsToResources(ShipmentsClone);

            // Resources resume updates before the others, and the resources-updated event is then
            // queued twice under different names. The names include this instance's hash code, so
            // different view model instances get separate queue entries.
            _resources.SuspendShipmentUpdates = false;

            BackgroundTaskWorker?.Enqueue("ReloadResources1" + this.GetHashCode(), () => ResourcesUpdated?.Invoke(this, EventArgs.Empty), 1000, 10000);
            BackgroundTaskWorker?.Enqueue("ReloadResources2" + this.GetHashCode(), () => ResourcesUpdated?.Invoke(this, EventArgs.Empty), 3000, 10000);

            // Containers, routes and the unassigned lists resume updates only after the resource
            // event has been queued.
            if (_containers != null)
            {
                _containers.SuspendShipmentUpdates = false;
            }

            if (_routes != null)
            {
                _routes.SuspendShipmentUpdates = false;
            }

            _unassignedResourceShipments.SuspendShipmentUpdates = false;
            _unassignedShipments.SuspendShipmentUpdates = false;
        }

        /// <summary>
        /// Adds shipments to all linked resources.
        /// </summary>
        /// <param name="shipments">Shipments.</param>
        internal void AddShipmentsToResources(List<ShipmentViewModel> shipments)
        {
            foreach (var shi in shipments)
            {
                // If a shipment is trashed, it shouldn't be added! This means that, if a trashed shipment fills a container, it should still be put inside that container, but
                // it should be removed on the delivery level so that it doesn't fill the delivery.
                if (shi.SHI_Trashed || shi.Delivery.DEL_DispatchRevoked)
                {
                    continue;
                }

                // Since && binds tighter than ||, a resource gets the shipment when its session
                // matches the shipment's session, or when it is the master resource and the
                // shipment has no session or no resource with its session. Example: resources with
                // sessions 5 (master) and 7; a shipment with session 7 goes to 7 only, and
                // sessions 0 and 9 both go to 5.
                if (shi.SHI_EMP_Id != 0)
                {
                    var resources = _resources.GetEmployees(shi.SHI_OFF_Id_Resource, shi.SHI_EMP_Id);

                    var shipmentHasResource = resources.Exists(e => e.WSE_Id == shi.SHI_WSE_Id);

                    foreach (var res in resources)
                    {
                        if ((shi.SHI_WSE_Id == res.WSE_Id || (shi.SHI_WSE_Id == 0 || !shipmentHasResource) && res.MasterResource))
                        {
                            res.Shipments.AddShipment(shi);
                        }
                    }
                }

                if (shi.SHI_VHC_Id != 0)
                {
                    // Vehicles follow the same session rule as employees, but trailers are
                    // excluded both from the match check and from receiving the shipment.
                    var resources = _resources.GetVehicles(shi.SHI_OFF_Id_Resource, shi.SHI_VHC_Id);

                    var shipmentHasResource = resources.Exists(e => e.IsTrailer == false && e.WSE_Id == shi.SHI_WSE_Id);

                    foreach (var res in resources)
                    {
                        if (res.IsTrailer == false)
                        {
                            if (shi.SHI_WSE_Id == res.WSE_Id || (shi.SHI_WSE_Id == 0 || !shipmentHasResource) && res.MasterResource)
                            {
                                res.Shipments.AddShipment(shi);
                            }
                        }
                    }
                }

                if (shi.SHI_VHC_Id_Trailer != 0)
                {
                    // A trailer id is resolved to a single vehicle, and the shipment is added only
                    // if that vehicle is a trailer.
                    var resource = _resources.GetVehicle(shi.SHI_OFF_Id_Resource, shi.SHI_VHC_Id_Trailer);

                    if (resource != null && resource.IsTrailer == true)
                    {
                        resource.Shipments.AddShipment(shi);
                    }
                }

                if (shi.SHI_SCO_Id != 0)
                {
                    var resource = _resources.GetSubcontractor(shi.SHI_OFF_Id_Resource, shi.SHI_SCO_Id);
                    if (resource != null)
                    {
                        resource.Shipments.AddShipment(shi);
                    }
                }

                if (shi.Delivery.CON_Id != 0)
                {
                    // Containers are looked up with the shipment's own office and the delivery's
                    // container id, not the resource office used above.
                    var container = _containers?.GetContainer(shi.OFF_Id, shi.Delivery.CON_Id);
                    if (container != null)
                    {
                        container.Shipments.AddShipment(shi);
                    }
                }

                // Called for every shipment that isn't trashed or revoked, whether or not a
                // resource, container or route took it; the same shipment can end up in several
                // lists.
                AddShipmentToUnassignedList(shi);

                if (shi.SHI_ROU_Id != 0)
                {
                    // Routes use their own office id field, and ferry bookings use the shipment's
                    // office; shipments with no matching route or booking are skipped without
                    // error.
                    var route = _routes?.GetRoute(shi.SHI_ROU_OFF_Id, shi.SHI_ROU_Id);
                    if (route != null)
                    {
                        route.Shipments.AddShipment(shi);
                    }
                }

                if (shi.SHI_FBO_Id != 0)
                {
                    var fbo = GetFerryBooking(shi.OFF_Id, shi.SHI_FBO_Id);
                    if (fbo != null)
                    {
                        fbo.AddShipment(shi);
                    }
                }
            }
        }

        /// <summary>
        /// Changes the state window setting which controls what shipment windows are display.
        /// </summary>
        protected void ChangeStateWindowSetting()
        {
            // Loads the settings for the current office, setting id and user, then applies them
            // through the overload.
            var swg = _dispatchV2DataSource.GetSettingsData(OFF_Id, SWG_Id, _globalData.USR_Id);
            ChangeStateWindowSetting(swg);
        }

        /// <summary>
        /// Changes the state window setting which controls what shipment windows are display.
        /// </summary>
        protected void ChangeStateWindowSetting(StateWindowSettings swg)
        {
            var totalStart = Environment.TickCount;

            // Clears the timing entries, so AddDataLoadInformation records only this run.
            ClearDataLoadInformation();

            // Hide shipment windows.
            ShowShipmentsBusyIndicator = true;
            ShowShipmentWindowsControl = false; // Changes the visibility of the windows.
            // The load timings are shown only when the office has the "Dispatch.ShowLoadInfo"
            // routing attribute.
            if (_cache.RoutingAttributesCache.ContainsOfficeAttribute(OFF_Id, "Dispatch.ShowLoadInfo"))
            {
                ShowLoadInformation = true;
            }
            else
            {
                ShowLoadInformation = false;
            }

            // Lists and windows stay hidden with busy indicators while the data is replaced.
            // Trailer, subcontractor, hub, queue and route views are optional and only touched
            // when present.
            HideListData = true;
            _vehiclesViewModel.ShowBusyIndicator = true;
            _employeesViewModel.ShowBusyIndicator = true;

            if (_trailersViewModel != null)
            {
                _trailersViewModel.ShowBusyIndicator = true;
            }

            if (_subcontractorsViewModel != null)
            {
                _subcontractorsViewModel.ShowBusyIndicator = true;
            }

            if (_hubsViewModel != null)
            {
                _hubsViewModel.ShowBusyIndicator = true;
            }

            if (_queueViewModel != null)
            {
                _queueViewModel.ShowBusyIndicator = true;
            }

            if (_routesViewModel != null)
            {
                _routesViewModel.ShowBusyIndicator = true;
            }

            var start = Environment.TickCount;
            foreach (var pane in Panes)
            {
                foreach (var window in pane.Windows)
                {
                    // Events are cleared from every window of every pane before the new settings
                    // are loaded.
                    window.ClearEvents();
                }
            }

            AddDataLoadInformation("Cleaned old shipment shipments", start);

            // Clear map.
            start = Environment.TickCount;
            MapViewModel?.PrepareForDataReload();
            OverviewMapViewModel?.PrepareForDataReload();
            AddDataLoadInformation("Cleaned map", start);

            // Settings are applied first; shipments are then linked to resources and windows, and
            // positions and queue positions are replayed after that.
            LoadStateWindowSetting(swg);

            ConnectLoadedShipmentsWithResourcesAndWindowsFromSettings();

            start = Environment.TickCount;
            UpdatePositionsAndQueuePositions();
            AddDataLoadInformation("Applied positions and queue information", start);

            start = Environment.TickCount;
            HideListData = false;
            AddDataLoadInformation("Show resource lists etc", start);

            start = Environment.TickCount;
            // The windows become visible again only after all shipments have been placed in them.
            ShowShipmentWindowsControl = true; // Changes the visibility of the windows.
            AddDataLoadInformation("Show " + WindowsViewModels.Count + " windows", start);

            if (_schedulePlannerViewModel != null)
            {
                start = Environment.TickCount;
                // The schedule planner gets its data source again after the shipments are in
                // place, and only if it exists.
                _schedulePlannerViewModel.SetDataSource(SchedulePlannerViewModel.SelectedDataSource);
                AddDataLoadInformation("Arranged shipments in schedule planner", start);
            }

            ShowShipmentsBusyIndicator = false;

            AddDataLoadInformation("Total: ", totalStart);
            if (ShowLoadInformation == true)
            {
                // A background worker waits five seconds and then hides the load information on
                // its own thread, so this method returns without waiting.
                var timer = new System.ComponentModel.BackgroundWorker();
                timer.DoWork += (a, b) =>
                {
                    Thread.Sleep(TimeSpan.FromSeconds(5));
                    ShowLoadInformation = false;
                };
                timer.RunWorkerAsync();
            }
        }

        private void ConnectLoadedShipmentsWithResourcesAndWindowsFromSettings()
        {
            var start = Environment.TickCount;
            // The steps run in a fixed order: shipments are linked to resources first, then times
            // are calculated if a schedule planner exists, then shipments are added to the
            // windows.
            ConnectShipmentsAndResources();
            AddDataLoadInformation("Connected shipments and resources", start);

            if (_schedulePlannerViewModel != null)
            {
                start = Environment.TickCount;
                CalculateShipmentTimes();
                AddDataLoadInformation("Calculated times (for scheduled shipments)", start);
            }

            start = Environment.TickCount;
            UpdateShipmentsInWindows();
            AddDataLoadInformation("Added shipments to windows", start);
        }

        public bool MinutesUntilStatusUsed { get; set; }

        public bool DelayColorsUsed { get; set; }

        public bool ScanDataUsed { get; set; }

        public bool ContainerSummaryUsed { get; set; }

        public bool PriceItemsSummaryUsed { get; set; }

        public bool DeliveryOptionsSummaryUsed { get; set; }

        public bool PackageDataUsed { get; set; }

        public bool QuerySetDataUsed { get; set; }
    }
}
