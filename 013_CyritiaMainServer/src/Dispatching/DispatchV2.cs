/*
 * Turns the multi-table DataSets returned by the dispatch stored procedures into object graphs in
 * memory. Each public query builds its parameters, calls ExecuteDataSet on the injected database
 * access and passes the result to ParseDataContainer. That parser reads a number from the first
 * row of each table to choose the model type for its rows. It then either adds the rows to a
 * top-level list of DataContainer or attaches them to a parent it has already seen. Parent lookups
 * fill up as tables are read, so a child table is linked only when its parent's table came earlier
 * in the DataSet. State-window settings use a separate loader that reads tables by position, and
 * the invalid-log query catches and logs its own errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Dispatching;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Server.Dispatching
{
    /// <summary>
    /// Implements IDispatchV2 on top of one injected database access object. Between calls it keeps
    /// nothing but the two references given to the constructor, so each query builds its own
    /// parameters and its own result container.
    /// </summary>
    public class DispatchV2 : IDispatchV2, IDatabaseAccesssProperty
    {
        /// <summary>
        /// Logger that subclasses can also use; in this class only GetInvalidLogData writes to it,
        /// when its query throws.
        /// </summary>
        protected readonly ICyritiaLogger _cyritiaLogger;
        /// <summary>
        /// Every stored-procedure call in this class goes through this object, and the
        /// DatabaseAccess property returns it.
        /// </summary>
        private readonly IDatabaseAccess _databaseAccess;

        /// <summary>
        /// Returns the same reference passed to the constructor, which satisfies
        /// IDatabaseAccesssProperty.
        /// </summary>
        public IDatabaseAccess DatabaseAccess => _databaseAccess;

        /// <summary>
        /// Both dependencies are stored exactly as given, with no null check. A null databaseAccess
        /// therefore only shows up as a NullReferenceException when the first query method runs.
        /// </summary>
        public DispatchV2(ICyritiaLogger cyritiaLogger, IDatabaseAccess databaseAccess)
        {
            _cyritiaLogger = cyritiaLogger;
            _databaseAccess = databaseAccess;
        }

        /// <summary>
        /// Reads the tables in DataSet order and switches on the number each table carries in its
        /// Data column. Each row becomes a model object through its Load method. Top-level kinds go
        /// straight into DataContainer lists. Dependent kinds are attached to a parent found
        /// through string keys that Util.GetKeyFromId builds from an office id and a record id. A
        /// child row whose parent is not in the lookup yet is dropped without any error.
        /// </summary>
        internal static DataContainer ParseDataContainer(DataSet ds)
        {
            // Created before any checks, so callers get an empty container rather than null when
            // the DataSet is missing or holds nothing that parses.
            var dataContainer = new DataContainer();
            // When Util.DataSetNothing reports true, no table is processed and the empty container
            // is returned.
            if (Util.DataSetNothing(ds) == false)
            {
                // Deliveries keyed by office id and delivery id. Table 8 fills it; tables 9, 11 to
                // 19, 23 to 25, 27, 28, 34, 35, 40, 54, 55 and 56 read it. It is built during the
                // loop, so those tables find parents only if table 8 came earlier in the DataSet.
                var deliveriesLookup = new Dictionary<string, Model.Dispatch.Delivery>();
                // Shipment changes keyed by office id and change id, so that table 3 values can be
                // placed under their change.
                var ShipmentChangesLookup = new Dictionary<string, Model.Dispatch.ShipmentChange>();
                // Customers keyed by office id and customer id; table 10 reads it to attach
                // opening hours.
                var customersLookup = new Dictionary<string, Model.Dispatch.Customer>();
                // Shipments keyed by their own SHI_Id, not by their delivery id; table 26 needs
                // this to attach assignments.
                var shipmentsLookup = new Dictionary<string, Model.Dispatch.Shipment>();
                // Trashed shipments keyed by their own id. Table 26 also looks here, so one
                // assignment can end up under both a live and a trashed shipment that share a key.
                var trashedShipmentsLookup = new Dictionary<string, TrashedShipment>();
                // Scanning stubs keyed by office id and delivery id. Table 38 fills it; tables 17,
                // 18, 39 and 56 read it.
                var deliveryScanningStubsLookup = new Dictionary<string, DeliveryScanningStub>();
                // Shipment updates keyed by office id and shipment id. Table 37 fills it, and only
                // table 26 assignments flagged LoadWithResourceChange read it.
                var shipmentUpdatesLookup = new Dictionary<string, ShipmentUpdate>();

                // The indexed loop keeps the DataSet's own table order. That order, not the table
                // numbers, decides whether a parent lookup is ready when a child table is reached.
                for (var i = 0; i < ds.Tables.Count; i++)
                {
                    var item = ds.Tables[i];
                    // Null for tables that are empty or have no Data column, and such tables are
                    // skipped. A number with no case below, such as 50, is skipped as well.
                    var tableNumber = GetTableNumber(item);
                    if (tableNumber.HasValue == true)
                    {
                        switch (tableNumber.Value)
                        {
                            // Free-text messages are top-level rows and need no parent.
                            case 1:
                                foreach (DataRow item_ftm in item.Rows)
                                {
                                    var object_ftm = new Model.Dispatch.FreeTextMessage();
                                    object_ftm.Load(item_ftm);
                                    dataContainer.FreeTextMessages.Add(object_ftm);
                                }
                                break;
                            // Each shipment change is both listed in the container and registered
                            // in the lookup, so table 3 can attach values to it.
                            case 2:
                                foreach (DataRow item_sca in item.Rows)
                                {
                                    var object_sca = new Model.Dispatch.ShipmentChange();
                                    object_sca.Load(item_sca);
                                    var deliveryKey = Util.GetKeyFromId(object_sca.OFF_Id, object_sca.SCA_Id);
                                    // TryAdd keeps the first change for a repeated key. Later
                                    // duplicates still appear in ShipmentChanges, but no values
                                    // are attached to them.
                                    ShipmentChangesLookup.TryAdd(deliveryKey, object_sca);
                                    dataContainer.ShipmentChanges.Add(object_sca);
                                }
                                break;
                            // Values attach to the change whose key comes from OFF_Id and
                            // SCV_SCA_Id. Values that arrive before table 2, or that name an
                            // unknown change, are discarded.
                            case 3:
                                foreach (DataRow item_scv in item.Rows)
                                {
                                    var object_scv = new ShipmentChangeValue();
                                    object_scv.Load(item_scv);
                                    var deliveryKey = Util.GetKeyFromId(object_scv.OFF_Id, object_scv.SCV_SCA_Id);
                                    if (ShipmentChangesLookup.TryGetValue(deliveryKey, out var matchedShipmentChange))
                                    {
                                        matchedShipmentChange.ShipmentChangeValues.Add(object_scv);
                                    }
                                }
                                break;
                            // Table 4 sessions are loaded with Load. Table 22 adds to the same
                            // WorkingSessions list through LoadLogoff, so the list can mix both
                            // kinds in table order.
                            case 4:
                                foreach (DataRow item_wse in item.Rows)
                                {
                                    var object_wse = new Model.Dispatch.WorkingSession();
                                    object_wse.Load(item_wse);
                                    dataContainer.WorkingSessions.Add(object_wse);
                                }
                                break;
                            // Queue positions are top-level rows; GetSingleQueuePosition returns
                            // the first one added here.
                            case 5:
                                foreach (DataRow item_qpo in item.Rows)
                                {
                                    var object_qpo = new QueuePosition();
                                    object_qpo.Load(item_qpo);
                                    dataContainer.QueuePositions.Add(object_qpo);
                                }
                                break;
                            // Position logs go straight into the container, and
                            // GetMultiplePositions treats an empty list as no result.
                            case 6:
                                foreach (DataRow item_pol in item.Rows)
                                {
                                    var object_pol = new Model.Dispatch.PositionLog();
                                    object_pol.Load(item_pol);
                                    dataContainer.PositionLogs.Add(object_pol);
                                }
                                break;
                            // Customers must be registered here before table 10 is read, or their
                            // opening hours are lost.
                            case 7:
                                foreach (DataRow item_cus in item.Rows)
                                {
                                    var object_cus = new Model.Dispatch.Customer();
                                    object_cus.Load(item_cus);
                                    var deliveryKey = Util.GetKeyFromId(object_cus.OFF_Id, object_cus.CUS_Id);
                                    // Unlike deliveries, TryAdd keeps the first customer for a
                                    // repeated key, so opening hours attach to that first object
                                    // while every row stays in Customers.
                                    customersLookup.TryAdd(deliveryKey, object_cus);
                                    dataContainer.Customers.Add(object_cus);
                                }
                                break;
                            // Deliveries are the parent for most of the dependent tables below.
                            case 8:
                                foreach (DataRow item_del in item.Rows)
                                {
                                    var object_del = new Model.Dispatch.Delivery();
                                    object_del.Load(item_del);
                                    var deliveryKey = Util.GetKeyFromId(object_del.OFF_Id, object_del.DEL_Id);
                                    // The indexer overwrites, so for a repeated office id and
                                    // delivery id the last row becomes the attach target. Every
                                    // row is still listed in Deliveries, but children attach only
                                    // to that last object.
                                    deliveriesLookup[deliveryKey] = object_del;
                                    dataContainer.Deliveries.Add(object_del);
                                }
                                break;
                            // Addresses link through ADR_DEL_Id. An address with OFF_Id 3 and
                            // ADR_DEL_Id 10 gets the same key as the delivery with OFF_Id 3 and
                            // DEL_Id 10. It attaches there only if table 8 has already been read.
                            case 9:
                                foreach (DataRow item_adr in item.Rows)
                                {
                                    var object_adr = new Address();
                                    object_adr.Load(item_adr);
                                    var deliveryKey = Util.GetKeyFromId(object_adr.OFF_Id, object_adr.ADR_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.Addresses.Add(object_adr);
                                    }
                                }
                                break;
                            // Opening hours attach through COH_CUS_Id to customers from table 7;
                            // unmatched rows are dropped.
                            case 10:
                                foreach (DataRow item_coh in item.Rows)
                                {
                                    var object_coh = new Model.Dispatch.CustomerOpeningHours();
                                    object_coh.Load(item_coh);
                                    var deliveryKey = Util.GetKeyFromId(object_coh.OFF_Id, object_coh.COH_CUS_Id);
                                    if (customersLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.CustomerOpeningHours.Add(object_coh);
                                    }
                                }
                                break;
                            // Shipments are not added to any container-level list; callers reach
                            // them only through their delivery.
                            case 11:
                                foreach (DataRow item_shi in item.Rows)
                                {
                                    var object_shi = new Model.Dispatch.Shipment();
                                    object_shi.Load(item_shi);
                                    // Each shipment uses two keys: its own id for later
                                    // assignments, and its delivery id for the parent link.
                                    var key = Util.GetKeyFromId(object_shi.OFF_Id, object_shi.SHI_Id);
                                    // Registered even when no delivery matches, so table 26
                                    // assignments can still reach a shipment whose delivery was
                                    // not loaded.
                                    shipmentsLookup[key] = object_shi;
                                    var deliveryKey = Util.GetKeyFromId(object_shi.OFF_Id, object_shi.SHI_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedDelivery))
                                    {
                                        matchedDelivery.Shipments.Add(object_shi);
                                    }
                                }
                                break;
                            // Tables 12 to 16 share one pattern. The row's own *_DEL_Id picks the
                            // delivery, and a miss drops the row.
                            case 12:
                                foreach (DataRow item_ddo in item.Rows)
                                {
                                    var object_ddo = new DeliveryDeliveryOption();
                                    object_ddo.Load(item_ddo);
                                    var deliveryKey = Util.GetKeyFromId(object_ddo.OFF_Id, object_ddo.DDO_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.DeliveryOptions.Add(object_ddo);
                                    }
                                }
                                break;
                            // Delivery capacities end up in the delivery's DeliveryCapacities.
                            case 13:
                                foreach (DataRow item_dca in item.Rows)
                                {
                                    var object_dca = new DeliveryCapacity();
                                    object_dca.Load(item_dca);
                                    var deliveryKey = Util.GetKeyFromId(object_dca.OFF_Id, object_dca.DCA_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.DeliveryCapacities.Add(object_dca);
                                    }
                                }
                                break;
                            // Price items end up in the delivery's PriceItems.
                            case 14:
                                foreach (DataRow item_pit in item.Rows)
                                {
                                    var object_pit = new PriceItem();
                                    object_pit.Load(item_pit);
                                    var deliveryKey = Util.GetKeyFromId(object_pit.OFF_Id, object_pit.PIT_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.PriceItems.Add(object_pit);
                                    }
                                }
                                break;
                            // Packages end up in the delivery's Packages. Package stubs in table
                            // 39 are a separate type that attaches to scanning stubs instead.
                            case 15:
                                foreach (DataRow item_pac in item.Rows)
                                {
                                    var object_pac = new Model.Dispatch.Package();
                                    object_pac.Load(item_pac);
                                    var deliveryKey = Util.GetKeyFromId(object_pac.OFF_Id, object_pac.PAC_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.Packages.Add(object_pac);
                                    }
                                }
                                break;
                            // Container items end up in the delivery's ContainerItems.
                            case 16:
                                foreach (DataRow item_coi in item.Rows)
                                {
                                    var object_coi = new ContainerItem();
                                    object_coi.Load(item_coi);
                                    var deliveryKey = Util.GetKeyFromId(object_coi.OFF_Id, object_coi.COI_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.ContainerItems.Add(object_coi);
                                    }
                                }
                                break;
                            // A package scan goes to the scanning stub only when its row sets
                            // LoadWithScanStub and a stub for that delivery is already loaded. In
                            // every other case it falls back to the delivery, so a flagged scan
                            // with no stub still attaches to its delivery. Each scan lands in at
                            // most one list.
                            case 17:
                                foreach (DataRow item_sta in item.Rows)
                                {
                                    var object_sta = new PackageScan();
                                    object_sta.Load(item_sta);
                                    var deliveryKey = Util.GetKeyFromId(object_sta.OFF_Id, object_sta.DEL_Id);
                                    if (object_sta.LoadWithScanStub && deliveryScanningStubsLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.PackageScans.Add(object_sta);
                                    }
                                    else
                                    {
                                        if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem2))
                                        {
                                            matchedItem2.PackageScans.Add(object_sta);
                                        }
                                    }
                                }
                                break;
                            // Freight bill scans work differently from package scans. A flagged
                            // scan is added to the stub and then also to the delivery, so the same
                            // object can sit in two lists at once.
                            case 18:
                                foreach (DataRow item_fbs in item.Rows)
                                {
                                    var object_fbs = new FreightBillScan();
                                    object_fbs.Load(item_fbs);
                                    var deliveryKey = Util.GetKeyFromId(object_fbs.OFF_Id, object_fbs.FBS_DEL_Id);
                                    if (object_fbs.LoadWithScanStub)
                                    {
                                        if (deliveryScanningStubsLookup.TryGetValue(deliveryKey, out var matchedItem))
                                        {
                                            matchedItem.FreightBillScans.Add(object_fbs);
                                        }
                                    }
                                    // freight bills always go into deliveries
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem2))
                                    {
                                        matchedItem2.FreightBillScans.Add(object_fbs);
                                    }
                                }
                                break;
                            // Query replies attach through QUR_DEL_Id, with the usual drop on a
                            // miss.
                            case 19:
                                foreach (DataRow item_qur in item.Rows)
                                {
                                    var object_qur = new QueryReply();
                                    object_qur.Load(item_qur);
                                    var deliveryKey = Util.GetKeyFromId(object_qur.OFF_Id, object_qur.QUR_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.QueryReplies.Add(object_qur);
                                    }
                                }
                                break;
                            // Shipment costs are top-level rows with no parent link.
                            case 20:
                                foreach (DataRow item_shc in item.Rows)
                                {
                                    var object_shc = new ShipmentCost();
                                    object_shc.Load(item_shc);
                                    dataContainer.ShipmentCosts.Add(object_shc);
                                }
                                break;
                            // Resource suggestions are top-level rows.
                            case 21:
                                foreach (DataRow item_sgg in item.Rows)
                                {
                                    var object_sgg = new ResourceSuggestion();
                                    object_sgg.Load(item_sgg);
                                    dataContainer.ResourceSuggestions.Add(object_sgg);
                                }
                                break;
                            // Logoff rows become WorkingSession objects through LoadLogoff and
                            // share the list filled by table 4.
                            case 22:
                                foreach (DataRow item_wse in item.Rows)
                                {
                                    var object_wse = new Model.Dispatch.WorkingSession();
                                    object_wse.LoadLogoff(item_wse);
                                    dataContainer.WorkingSessions.Add(object_wse);
                                }
                                break;
                            // Proofs of delivery attach to their delivery through POD_DEL_Id.
                            case 23:
                                foreach (DataRow item_pod in item.Rows)
                                {
                                    var object_pod = new ProofOfDelivery();
                                    object_pod.Load(item_pod);
                                    var deliveryKey = Util.GetKeyFromId(object_pod.OFF_Id, object_pod.POD_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem2))
                                    {
                                        matchedItem2.ProofOfDeliveries.Add(object_pod);
                                    }
                                }
                                break;
                            // Price add-services attach through PAS_DEL_Id.
                            case 24:
                                foreach (DataRow item_pas in item.Rows)
                                {
                                    var object_pas = new PriceAddService();
                                    object_pas.Load(item_pas);
                                    var deliveryKey = Util.GetKeyFromId(object_pas.OFF_Id, object_pas.PAS_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.PriceAddServices.Add(object_pas);
                                    }
                                }
                                break;
                            // Damages attach through DAM_DEL_Id.
                            case 25:
                                foreach (DataRow item_dam in item.Rows)
                                {
                                    var object_dam = new Damage();
                                    object_dam.Load(item_dam);
                                    var deliveryKey = Util.GetKeyFromId(object_dam.OFF_Id, object_dam.DAM_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.Damages.Add(object_dam);
                                    }
                                }
                                break;
                            // Assignments are keyed on SAS_SHI_Id. Rows flagged
                            // LoadWithResourceChange attach only to a shipment update from table
                            // 37. Other rows attach to a live shipment from table 11 and, if the
                            // key also matches, to a trashed one from table 27. A row that matches
                            // nothing is dropped.
                            case 26:
                                foreach (DataRow item_sas in item.Rows)
                                {
                                    var object_sas = new ShipmentAssignment();
                                    object_sas.Load(item_sas);
                                    var deliveryKey = Util.GetKeyFromId(object_sas.OFF_Id, object_sas.SAS_SHI_Id);
                                    if (object_sas.LoadWithResourceChange)
                                    {
                                        if (shipmentUpdatesLookup.TryGetValue(deliveryKey, out var matchedItem4))
                                        {
                                            matchedItem4.ShipmentAssignments.Add(object_sas);
                                        }
                                    }
                                    else
                                    {
                                        if (shipmentsLookup.TryGetValue(deliveryKey, out var matchedItem))
                                        {
                                            matchedItem.ShipmentAssignments.Add(object_sas);
                                        }
                                        if (trashedShipmentsLookup.TryGetValue(deliveryKey, out var matchedItem3))
                                        {
                                            matchedItem3.ShipmentAssignments.Add(object_sas);
                                        }
                                    }
                                }
                                break;
                            // Trashed shipments follow the same pattern as table 11. They are
                            // registered by their own id and attached to their delivery's
                            // TrashedShipments, and they are not listed at the top level.
                            case 27:
                                foreach (DataRow item_shi in item.Rows)
                                {
                                    var object_shi = new TrashedShipment();
                                    object_shi.Load(item_shi);
                                    var key = Util.GetKeyFromId(object_shi.OFF_Id, object_shi.SHI_Id);
                                    trashedShipmentsLookup[key] = object_shi;
                                    var deliveryKey = Util.GetKeyFromId(object_shi.OFF_Id, object_shi.SHI_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.TrashedShipments.Add(object_shi);
                                    }
                                }
                                break;
                            // Delivery products attach through DPR_DEL_Id.
                            case 28:
                                foreach (DataRow item_dpr in item.Rows)
                                {
                                    var object_dpr = new DeliveryProduct();
                                    object_dpr.Load(item_dpr);
                                    var deliveryKey = Util.GetKeyFromId(object_dpr.OFF_Id, object_dpr.DPR_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.DeliveryProducts.Add(object_dpr);
                                    }
                                }
                                break;
                            // Driver messages are top-level rows.
                            case 29:
                                foreach (DataRow item_drm in item.Rows)
                                {
                                    var object_drm = new Model.Dispatch.DriverMessage();
                                    object_drm.Load(item_drm);
                                    dataContainer.DriverMessages.Add(object_drm);
                                }
                                break;
                            // Five different table numbers all produce NotificationRequest rows in
                            // one list. Their rows are merged in table order, and nothing in this
                            // method keeps track of which table a row came from.
                            case 30:
                            case 31:
                            case 32:
                            case 49:
                            case 51:
                                foreach (DataRow item_nre in item.Rows)
                                {
                                    var object_nre = new NotificationRequest();
                                    object_nre.Load(item_nre);
                                    dataContainer.NotificationRequests.Add(object_nre);
                                }
                                break;
                            // Vehicle scan notifications are top-level rows.
                            case 33:
                                foreach (DataRow item_vsn in item.Rows)
                                {
                                    var object_vsn = new VehicleScanNotification();
                                    object_vsn.Load(item_vsn);
                                    dataContainer.VehicleScanNotifications.Add(object_vsn);
                                }
                                break;
                            // Attachment rows are stored in the delivery's DeliveryAttachments.
                            case 34:
                                foreach (DataRow item_dea in item.Rows)
                                {
                                    var object_dea = new Attachment();
                                    object_dea.Load(item_dea);
                                    var deliveryKey = Util.GetKeyFromId(object_dea.OFF_Id, object_dea.DEA_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.DeliveryAttachments.Add(object_dea);
                                    }
                                }
                                break;
                            // Loose-item balances attach through DLB_DEL_Id.
                            case 35:
                                foreach (DataRow item_dlb in item.Rows)
                                {
                                    var object_dlb = new DeliveryLooseItemBalance();
                                    object_dlb.Load(item_dlb);
                                    var deliveryKey = Util.GetKeyFromId(object_dlb.OFF_Id, object_dlb.DLB_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.DeliveryLooseItemBalances.Add(object_dlb);
                                    }
                                }
                                break;
                            // Sorting and estimated-time rows are top-level rows.
                            case 36:
                                foreach (DataRow item_sse in item.Rows)
                                {
                                    var object_sss_and_et = new ShipmentSortingAndEstimatedTimes();
                                    object_sss_and_et.Load(item_sse);
                                    dataContainer.ShipmentSortingAndEstimatedTimes.Add(object_sss_and_et);
                                }
                                break;
                            // Shipment updates are both listed and registered by shipment id. This
                            // table must come before table 26 for flagged assignments to attach.
                            case 37:
                                foreach (DataRow item_shi in item.Rows)
                                {
                                    var object_shi = new ShipmentUpdate();
                                    object_shi.Load(item_shi);
                                    var key = Util.GetKeyFromId(object_shi.OFF_Id, object_shi.SHI_Id);
                                    shipmentUpdatesLookup[key] = object_shi;
                                    dataContainer.ShipmentUpdates.Add(object_shi);
                                }
                                break;
                            // Stubs are keyed by delivery id. For a repeated key, the last stub
                            // becomes the attach target while every stub stays listed.
                            case 38:
                                foreach (DataRow item_dst in item.Rows)
                                {
                                    var object_dst = new DeliveryScanningStub();
                                    object_dst.Load(item_dst);
                                    var deliveryKey = Util.GetKeyFromId(object_dst.OFF_Id, object_dst.DEL_Id);
                                    deliveryScanningStubsLookup[deliveryKey] = object_dst;
                                    dataContainer.DeliveryScanningStubs.Add(object_dst);
                                }
                                break;
                            // Package stubs attach only to scanning stubs, never to deliveries.
                            case 39:
                                foreach (DataRow item_pak in item.Rows)
                                {
                                    var object_pak = new PackageStub();
                                    object_pak.Load(item_pak);
                                    var deliveryKey = Util.GetKeyFromId(object_pak.OFF_Id, object_pak.PAC_DEL_Id);
                                    // A package stub whose scanning stub was not read earlier is
                                    // skipped.
                                    if (deliveryScanningStubsLookup.TryGetValue(deliveryKey, out var matchedStub))
                                    {
                                        matchedStub.PackagesStubs.Add(object_pak);
                                    }
                                }
                                break;
                            // Locks attach to their delivery through LOC_DEL_Id.
                            case 40:
                                foreach (DataRow item_lst in item.Rows)
                                {
                                    var object_lst = new Cyritia.Main.Model.Dispatch.Lock();
                                    object_lst.Load(item_lst);
                                    var deliveryKey = Util.GetKeyFromId(object_lst.OFF_Id, object_lst.LOC_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.Locks.Add(object_lst);
                                    }
                                }
                                break;
                            // Ferry departures, bookings, booking resources and ferry shipment
                            // updates in tables 41 to 44 are all top-level lists with no linking.
                            case 41:
                                foreach (DataRow item_fds in item.Rows)
                                {
                                    var object_fds = new Model.Dispatch.FerryDeparture();
                                    object_fds.Load(item_fds);
                                    dataContainer.FerryDepartures.Add(object_fds);
                                }
                                break;
                            case 42:
                                foreach (DataRow item_frb in item.Rows)
                                {
                                    var object_frb = new FerryBooking();
                                    object_frb.Load(item_frb);
                                    dataContainer.FerryBookings.Add(object_frb);
                                }
                                break;
                            case 43:
                                foreach (DataRow item_frs in item.Rows)
                                {
                                    var object_frs = new FerryBookingResource();
                                    object_frs.Load(item_frs);
                                    dataContainer.FerryBookingResources.Add(object_frs);
                                }
                                break;
                            case 44:
                                foreach (DataRow item_frs in item.Rows)
                                {
                                    var object_fsu = new FerryShipmentUpdate();
                                    object_fsu.Load(item_frs);
                                    dataContainer.FerryShipmentUpdates.Add(object_fsu);
                                }
                                break;
                            // Only the row count matters here. Each row adds one true to
                            // ValidationIssues and no column is read, so a table with three rows
                            // adds three entries.
                            case 45:
                                foreach (DataRow item_pkl in item.Rows)
                                {
                                    dataContainer.ValidationIssues.Add(true);
                                }
                                break;
                            // Floor-check freight bill scans are top-level rows, unlike the
                            // freight bill scans in table 18.
                            case 46:
                                foreach (DataRow item_fcf in item.Rows)
                                {
                                    var object_fcf = new FloorCheckFreightBillScan();
                                    object_fcf.Load(item_fcf);
                                    dataContainer.FloorCheckFreightBillScans.Add(object_fcf);
                                }
                                break;
                            // Floor-check package scans are top-level rows.
                            case 47:
                                foreach (DataRow item_fcp in item.Rows)
                                {
                                    var object_fcp = new FloorCheckPackageScan();
                                    object_fcp.Load(item_fcp);
                                    dataContainer.FloorCheckPackageScans.Add(object_fcp);
                                }
                                break;
                            // Log data rows are top-level rows.
                            case 48:
                                foreach (DataRow item_log in item.Rows)
                                {
                                    var object_log = new Model.Dispatch.LogData();
                                    object_log.Load(item_log);
                                    dataContainer.LogDatas.Add(object_log);
                                }
                                break;
                            // Region ids are read directly from the REG_Id column. The cast
                            // unboxes, so each cell must hold a non-null int.
                            case 52:
                                foreach (DataRow item_reg in item.Rows)
                                {
                                    dataContainer.REG_Ids.Add((int)item_reg["REG_Id"]);
                                }
                                break;
                            // Subcontractor alert notifications are top-level rows.
                            case 53:
                                foreach (DataRow item_sna in item.Rows)
                                {
                                    var object_sna = new SubcontractorAlertNotification();
                                    object_sna.Load(item_sna);
                                    dataContainer.SubcontractorAlertNotifications.Add(object_sna);
                                }
                                break;
                            // Consignment addresses attach through CAR_DEL_Id.
                            case 54:
                                foreach (DataRow item_car in item.Rows)
                                {
                                    var object_car = new ConsignmentAddress();
                                    object_car.Load(item_car);
                                    var deliveryKey = Util.GetKeyFromId(object_car.OFF_Id, object_car.CAR_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem4))
                                    {
                                        matchedItem4.ConsignmentAddresses.Add(object_car);
                                    }
                                }
                                break;
                            // Delivery queries attach through DQU_DEL_Id.
                            case 55:
                                foreach (DataRow item_dqu in item.Rows)
                                {
                                    var object_dqu = new DeliveryQuery();
                                    object_dqu.Load(item_dqu);
                                    var deliveryKey = Util.GetKeyFromId(object_dqu.OFF_Id, object_dqu.DQU_DEL_Id);
                                    if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem4))
                                    {
                                        matchedItem4.DeliveryQueries.Add(object_dqu);
                                    }
                                }
                                break;
                            // Load carrier scans use the same stub-or-delivery choice as package
                            // scans in table 17.
                            case 56:
                                foreach (DataRow item_lcs in item.Rows)
                                {
                                    var object_lcs = new LoadCarrierScan();
                                    object_lcs.Load(item_lcs);
                                    var deliveryKey = Util.GetKeyFromId(object_lcs.OFF_Id, object_lcs.DEL_Id);
                                    if (object_lcs.LoadWithScanStub && deliveryScanningStubsLookup.TryGetValue(deliveryKey, out var matchedItem))
                                    {
                                        matchedItem.LoadCarrierScans.Add(object_lcs);
                                    }
                                    else
                                    {
                                        if (deliveriesLookup.TryGetValue(deliveryKey, out var matchedItem2))
                                        {
                                            matchedItem2.LoadCarrierScans.Add(object_lcs);
                                        }
                                    }
                                }
                                break;
                        }
                    }
                }
            }

            // The container is returned whether or not any table matched a case.
            return dataContainer;
        }

        /// <summary>
        /// Reads the table's type number only from the Data cell of row 0. A null table, a table
        /// with no rows or a table without that column gives null.
        /// </summary>
        private static int? GetTableNumber(DataTable dt)
        {
            if (dt == null || dt.Rows.Count == 0)
            {
                return null;
            }
            if (dt.Columns.Contains("Data"))
            {
                // The result of Util.IntegerOrNull for that cell is passed through unchanged, and
                // a null makes the caller skip the table.
                return Util.IntegerOrNull(dt.Rows[0]["Data"]);
            }
            return null;
        }

        /// <summary>
        /// Sends the requested pairs of office id and delivery id as one table-valued parameter. It
        /// returns the whole parsed container, with every child collection, or null when no
        /// delivery came back.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public DataContainer GetMultipleDeliveries(List<OfficeIdAndId> dels)
        {
            // Rows are added by position as OFF_Id and Id, in the column order defined here, to
            // fill the OfficeIdAndId table type named in the parameter string.
            var idTable = new DataTable();
            idTable.Columns.Add("OFF_Id", typeof(int));
            idTable.Columns.Add("XXX_Id", typeof(int));
            // dels must not be null, because foreach over null throws. An empty list sends an
            // empty table.
            foreach (var del in dels)
            {
                idTable.Rows.Add(del.OFF_Id, del.Id);
            }
            var data = ParseDataContainer(_databaseAccess.ExecuteDataSet(new ExecuteSettings() { ReadOnly = true }, "k2_sw2_del_get_multiple", "ids=tabletype:OfficeIdAndId", idTable));
            // Returns null when Deliveries is empty, even if other lists were filled, so callers
            // read null as not found.
            if (data.Deliveries.Count == 0)
            {
                return null;
            }
            return data;
        }

        /// <summary>
        /// Same pattern for position logs: the pairs go in as one table parameter, and null comes
        /// back when no PositionLogs were parsed.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public DataContainer GetMultiplePositions(List<OfficeIdAndId> pols)
        {
            var idTable = new DataTable();
            idTable.Columns.Add("OFF_Id", typeof(int));
            idTable.Columns.Add("XXX_Id", typeof(int));
            foreach (var pol in pols)
            {
                idTable.Rows.Add(pol.OFF_Id, pol.Id);
            }
            var data = ParseDataContainer(_databaseAccess.ExecuteDataSet(new ExecuteSettings() { ReadOnly = true }, "k2_sw2_pol_get_multiple", "ids=tabletype:OfficeIdAndId", idTable));
            if (data.PositionLogs.Count == 0)
            {
                return null;
            }
            return data;
        }

        /// <summary>
        /// Returns the first queue position parsed, or null when there is none.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public QueuePosition GetSingleQueuePosition(int OFF_Id, int VHC_Id, int EMP_Id)
        {
            // VHC_Id and EMP_Id pass through NullIfZeroOrEmpty before they are sent, while OFF_Id
            // is passed as it is.
            var data = ParseDataContainer(_databaseAccess.ExecuteDataSet(
                new ExecuteSettings() { ReadOnly = true },
                "k2_sw2_qpo_get_single",
                "OFF_Id", OFF_Id,
                "VHC_Id", _databaseAccess.NullIfZeroOrEmpty(VHC_Id),
                "EMP_Id", _databaseAccess.NullIfZeroOrEmpty(EMP_Id)));
            if (data.QueuePositions.Count == 0)
            {
                return null;
            }
            return data.QueuePositions[0];
        }

        /// <summary>
        /// Returns the first working session parsed, or null. Because tables 4 and 22 share the
        /// list, the first entry depends on table order.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public Model.Dispatch.WorkingSession GetSingleWorkingSession(int OFF_Id, int WSE_Id)
        {
            var data = ParseDataContainer(_databaseAccess.ExecuteDataSet(
                new ExecuteSettings() { ReadOnly = true },
                "k2_sw2_wse_get_single",
                "OFF_Id", OFF_Id,
                "WSE_Id", WSE_Id));
            if (data.WorkingSessions.Count == 0)
            {
                return null;
            }
            return data.WorkingSessions[0];
        }

        /// <summary>
        /// Returns the first shipment change, together with any values table 3 attached to it, or
        /// null.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public Model.Dispatch.ShipmentChange GetSingleShipmentChange(int OFF_Id, int SCA_Id)
        {
            var data = ParseDataContainer(_databaseAccess.ExecuteDataSet(
                new ExecuteSettings() { ReadOnly = true },
                "k2_sw2_sca_get_single",
                "OFF_Id", OFF_Id,
                "SCA_Id", SCA_Id));
            if (data.ShipmentChanges.Count == 0)
            {
                return null;
            }
            return data.ShipmentChanges[0];
        }

        /// <summary>
        /// Returns the first free-text message parsed, or null.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public Model.Dispatch.FreeTextMessage GetSingleFreeTextMessage(int OFF_Id, int FTM_Id)
        {
            var data = ParseDataContainer(_databaseAccess.ExecuteDataSet(
                new ExecuteSettings() { ReadOnly = true },
                "k2_sw2_ftm_get_single",
                "OFF_Id", OFF_Id,
                "FTM_Id", FTM_Id));
            if (data.FreeTextMessages.Count == 0)
            {
                return null;
            }
            return data.FreeTextMessages[0];
        }

        /// <summary>
        /// Returns the first customer, with any opening hours attached, or null.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public Model.Dispatch.Customer GetSingleCustomer(int OFF_Id, int CUS_Id)
        {
            var data = ParseDataContainer(_databaseAccess.ExecuteDataSet(
                new ExecuteSettings() { ReadOnly = true },
                "k2_sw2_cus_get_single",
                "OFF_Id", OFF_Id,
                "CUS_Id", CUS_Id));
            if (data.Customers.Count == 0)
            {
                return null;
            }
            return data.Customers[0];
        }

        /// <summary>
        /// Unlike the single getters, this returns the container's list as it is, with no null
        /// check for an empty result.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public List<Model.Dispatch.FreeTextMessage> GetFreeTextMessages(int OFF_Id, DateTime dateFrom, DateTime dateTo)
        {
            var data = ParseDataContainer(_databaseAccess.ExecuteDataSet(
                new ExecuteSettings() { ReadOnly = true },
                "k2_sw2_ftm_get_by_date",
                "OFF_Id", OFF_Id,
                "DateFrom", dateFrom,
                "DateTo", dateTo));

            return data.FreeTextMessages;
        }

        /// <summary>
        /// Loads everything for one office, limited to the given region ids, which GetIdDataTable
        /// turns into an Id table type. The settings pass 30 * 1000, that is 30000, as
        /// TimeoutSeconds.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public DataContainer GetAll(int OFF_Id, List<int> REG_Ids)
        {
            return ParseDataContainer(_databaseAccess.ExecuteDataSet(
                new ExecuteSettings() { TimeoutSeconds = 30 * 1000, ReadOnly = true },
                "k2_sw2_get_all",
                "OFF_Id", OFF_Id,
                "REG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(REG_Ids)));
        }

        /// <summary>
        /// Calls the settings procedure through the ExecuteDataSet overload that takes no
        /// ExecuteSettings, unlike the read-only queries, and passes the DataSet to
        /// LoadSettingsData.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public StateWindowSettings GetSettingsData(int OFF_Id, int SWG_Id, int USR_Id)
        {
            var ds = _databaseAccess.ExecuteDataSet(
                "k2_sw2_get_dispatch_settings_data",
                "OFF_Id", OFF_Id,
                "SWG_Id", SWG_Id,
                "USR_Id", USR_Id);

            var settingsData = LoadSettingsData(ds);

            return settingsData;
        }

        /// <summary>
        /// Reads ten tables by position rather than by type number. Table 0 is the settings row and
        /// tables 1 to 3 are flat lists. Tables 4 to 6 build a tree of panes, windows and columns.
        /// Tables 7 and 8 fold selections into window statuses, and table 9 adds targets. A DataSet
        /// that is not empty must hold all ten tables.
        /// </summary>
        private static StateWindowSettings LoadSettingsData(DataSet ds)
        {
            var stateWindowSettings = new StateWindowSettings();

            // All loading below runs only when Util.DataSetEmpty reports false; otherwise a
            // default settings object is returned.
            if (Util.DataSetEmpty(ds) == false)
            {
                var panesLookup = new Dictionary<int, StateWindowPane>();
                var windowsLookup = new Dictionary<int, StateWindowWindow>();

                // Only the first row of table 0 fills the root settings.
                stateWindowSettings.Load(ds.Tables[0].Rows[0]);

                foreach (DataRow item_swp in ds.Tables[1].Rows)
                {
                    var object_swp = new StateWindowOfficeSelection();
                    object_swp.Load(item_swp);
                    stateWindowSettings.StateWindowOfficeSelections.Add(object_swp);
                }

                foreach (DataRow item_swp in ds.Tables[2].Rows)
                {
                    var object_swp = new StateWindowScheduleViewStatus();
                    object_swp.Load(item_swp);
                    stateWindowSettings.StateWindowScheduleViewStatuses.Add(object_swp);
                }

                foreach (DataRow item_swp in ds.Tables[3].Rows)
                {
                    var object_swp = new StateWindowUserDriverRow();
                    object_swp.Load(item_swp);
                    stateWindowSettings.StateWindowUserDriverRows.Add(object_swp);
                }

                // Panes are the only part of the tree kept on the settings object; windows and
                // everything below them are reachable only through their pane.
                foreach (DataRow item_swp in ds.Tables[4].Rows)
                {
                    var object_swp = new StateWindowPane();
                    object_swp.Load(item_swp);
                    // Indexed by SWP_Id so that table 5 windows can find their pane.
                    panesLookup[object_swp.SWP_Id] = object_swp;
                    stateWindowSettings.StateWindowPanes.Add(object_swp);
                }

                foreach (DataRow item_swp in ds.Tables[5].Rows)
                {
                    var object_swp = new StateWindowWindow();
                    object_swp.Load(item_swp);
                    // The dictionary indexer throws KeyNotFoundException for an unknown key, so
                    // every window must name a pane from table 4. The ?. only covers a null value
                    // stored under that key.
                    panesLookup[object_swp.SWW_SWP_Id]?.StateWindowWindows.Add(object_swp);
                    // Windows are registered by SWW_Id for columns, statuses and targets in tables
                    // 6, 8 and 9.
                    windowsLookup[object_swp.SWW_Id] = object_swp;
                }

                foreach (DataRow item_swp in ds.Tables[6].Rows)
                {
                    var object_swp = new StateWindowWindowColumn();
                    object_swp.Load(item_swp);
                    // Columns follow the same key rule as windows: each SWK_SWW_Id must name a
                    // window from table 5.
                    windowsLookup[object_swp.SWK_SWW_Id]?.StateWindowWindowColumns.Add(object_swp);
                }

                // Selections are grouped by the status they belong to before any status is read,
                // because table 7 comes before table 8.
                var statusesLookup = new Dictionary<int, List<StateWindowWindowStatusSelection>>();
                foreach (DataRow item_swp in ds.Tables[7].Rows)
                {
                    var object_swp = new StateWindowWindowStatusSelection();
                    object_swp.Load(item_swp);
                    if (statusesLookup.TryGetValue(object_swp.SWB_SWT_Id, out var statuses))
                    {
                        statuses.Add(object_swp);
                    }
                    else
                    {
                        // The first selection for a status starts a new list holding that one
                        // item.
                        statusesLookup.Add(object_swp.SWB_SWT_Id, new List<StateWindowWindowStatusSelection>(new StateWindowWindowStatusSelection[] { object_swp }));
                    }
                }
                foreach (DataRow item_swp in ds.Tables[8].Rows)
                {
                    var object_swp = new StateWindowWindowStatus();
                    object_swp.Load(item_swp);
                    // A status with no grouped selections is still attached to its window, just
                    // with empty selection lists.
                    if (statusesLookup.TryGetValue(object_swp.SWT_Id, out var statuses))
                    {
                        // Each selection is filed under the first id field above zero, in this
                        // chain's order. A row with SWB_STS_Id 5 and SWB_REG_Id 2 adds 5 to
                        // STS_Selections and ignores the region. A row with no field above zero
                        // adds nothing.
                        foreach (var status in statuses)
                        {
                            if (status.SWB_STS_Id > 0)
                            {
                                object_swp.STS_Selections.Add(status.SWB_STS_Id);
                            }
                            else if (status.SWB_STS_Id_Delivery > 0)
                            {
                                object_swp.STS_Delivery_Selections.Add(status.SWB_STS_Id_Delivery);
                            }
                            else if (status.SWB_STY_Id > 0)
                            {
                                object_swp.STY_Selections.Add(status.SWB_STY_Id);
                            }
                            else if (status.SWB_PVT_Id > 0)
                            {
                                object_swp.PVT_Selections.Add(status.SWB_PVT_Id);
                            }
                            else if (status.SWB_PST_Id > 0)
                            {
                                object_swp.PST_Selections.Add(status.SWB_PST_Id);
                            }
                            else if (status.SWB_REG_Id > 0)
                            {
                                object_swp.REG_Selections.Add(status.SWB_REG_Id);
                            }
                            else if (status.SWB_TRA_Id > 0)
                            {
                                object_swp.TRA_Selections.Add(status.SWB_TRA_Id);
                            }
                            else if (status.SWB_CUS_Id > 0)
                            {
                                object_swp.CUS_Selections.Add(status.SWB_CUS_Id);
                            }
                            else if (status.SWB_SCO_Id > 0)
                            {
                                // Subcontractor and hub selections store the id paired with its
                                // office id, as tuples, while the other kinds store only the id.
                                object_swp.SCO_Selections.Add((status.SWB_SCO_Id, status.SWB_SCO_OFF_Id));
                            }
                            else if (status.SWB_HUB_Id_From > 0)
                            {
                                object_swp.HUB_From_Selections.Add((status.SWB_HUB_Id_From, status.SWB_HUB_OFF_Id_From));
                            }
                            else if (status.SWB_HUB_Id_To > 0)
                            {
                                object_swp.HUB_To_Selections.Add((status.SWB_HUB_Id_To, status.SWB_HUB_OFF_Id_To));
                            }
                            else if (status.SWB_HUB_Id_Any > 0)
                            {
                                object_swp.HUB_Any_Selections.Add((status.SWB_HUB_Id_Any, status.SWB_HUB_OFF_Id_Any));
                            }
                            else if (status.SWB_DEO_Id > 0)
                            {
                                object_swp.DEO_Selections.Add(status.SWB_DEO_Id);
                            }
                        }
                        // Removing the group means that a later status row with the same SWT_Id
                        // gets no selections.
                        statusesLookup.Remove(object_swp.SWT_Id);
                    }

                    // Statuses attach to their window through SWT_SWW_Id, with the same key rule
                    // as columns.
                    windowsLookup[object_swp.SWT_SWW_Id]?.StateWindowWindowStatuses.Add(object_swp);
                }

                // Targets attach through SWA_SWW_Id; this is the last table read by position.
                foreach (DataRow item_swp in ds.Tables[9].Rows)
                {
                    var object_swp = new StateWindowWindowTarget();
                    object_swp.Load(item_swp);
                    windowsLookup[object_swp.SWA_SWW_Id]?.StateWindowWindowTargets.Add(object_swp);
                }
            }

            return stateWindowSettings;
        }

        /// <summary>
        /// Passes the office, an optional start date, the region ids as an Id table and a seconds
        /// offset to the procedure. VerificationData.Load then reads the whole DataSet itself.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public VerificationData GetVerificationData(int OFF_Id, List<int> REG_Ids, DateTime? DateFrom, int secondsBehind)
        {
            var ds = _databaseAccess.ExecuteDataSet(
                new ExecuteSettings() { ReadOnly = true },
                "k2_sw2_get_verification_data",
                "OFF_Id", OFF_Id,
                "DateFrom", DateFrom,
                "REG_Ids=tabletype:Id", _databaseAccess.GetIdDataTable(REG_Ids),
                "SecondsBehind", secondsBehind);

            var verificationData = new VerificationData();
            verificationData.Load(ds);

            return verificationData;
        }

        /// <summary>
        /// Returns an empty list when the DataSet is empty, a filled list otherwise, and null if
        /// anything throws. Null therefore means the call failed, not that there was no data.
        /// </summary>
        [MethodAccess(AOB_AccessObject.Dispatch, ACL_AccessLevel.View)]
        public List<TemperatureLogData> GetInvalidLogData(int OFF_Id)
        {
            try
            {
                var temperatureLogDatas = new List<TemperatureLogData>();
                var ds = _databaseAccess.ExecuteDataSet(
                        "k2_sw2_get_invalid_log_data",
                        "OFF_Id", OFF_Id);
                if (Util.DataSetEmpty(ds))
                {
                    return temperatureLogDatas;
                }

                // Only table 0 is read; each row becomes one TemperatureLogData in row order.
                foreach (DataRow item_wse in ds.Tables[0].Rows)
                {
                    var tld = new TemperatureLogData();
                    tld.Load(item_wse);
                    temperatureLogDatas.Add(tld);
                }
                return temperatureLogDatas;
            }
            catch (Exception ex)
            {
                // Logged with an empty message, so the exception object carries all the detail
                // before null is returned.
                _cyritiaLogger.LogError(ex, "");
                return null;
            }
        }
    }
}
