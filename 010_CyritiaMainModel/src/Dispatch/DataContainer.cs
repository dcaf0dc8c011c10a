/*
 * Bundles many lists of dispatch records into one serializable unit, together with a list of
 * REG_Ids. The constructor starts every list empty except oldREG_Ids, which stays null until
 * assigned. GetREG_Ids gathers the distinct REG_Id values named by the explicit list and by
 * several of the record lists. MergeDataContainers builds one new container by appending the
 * record lists of several others in order.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Model.Dispatch;

[Serializable]
public class DataContainer : ModelBase
{
    public List<FreeTextMessage> FreeTextMessages { get; set; }
    public List<ShipmentChange> ShipmentChanges { get; set; }
    public List<WorkingSession> WorkingSessions { get; set; }
    public List<QueuePosition> QueuePositions { get; set; }
    public List<PositionLog> PositionLogs { get; set; }
    public List<Customer> Customers { get; set; }
    public List<Delivery> Deliveries { get; set; }
    public List<ShipmentCost> ShipmentCosts { get; set; }
    public List<ShipmentSortingAndEstimatedTimes> ShipmentSortingAndEstimatedTimes { get; set; }
    public List<ResourceSuggestion> ResourceSuggestions { get; set; }
    public List<DriverMessage> DriverMessages { get; set; }
    public List<NotificationRequest> NotificationRequests { get; set; }
    public List<VehicleScanNotification> VehicleScanNotifications { get; set; }
    public List<SubcontractorAlertNotification> SubcontractorAlertNotifications { get; set; }
    public List<DeliveryScanningStub> DeliveryScanningStubs { get; set; }
    public List<ShipmentUpdate> ShipmentUpdates { get; set; }
    public List<FerryDeparture> FerryDepartures { get; set; }
    public List<FerryBooking> FerryBookings { get; set; }
    public List<FerryShipmentUpdate> FerryShipmentUpdates { get; set; }
    public List<FerryBookingResource> FerryBookingResources { get; set; }
    public List<bool> ValidationIssues { get; set; }
    public List<FloorCheckFreightBillScan> FloorCheckFreightBillScans { get; set; }
    public List<FloorCheckPackageScan> FloorCheckPackageScans { get; set; }
    public List<LogData> LogDatas { get; set; }

    public List<int> REG_Ids { get; set; }

    /// <summary>
    /// Not set by the constructor and not read or merged anywhere in this file.
    /// </summary>
    public List<int> oldREG_Ids { get; set; }

    public DataContainer()
    {
        FreeTextMessages = [];
        ShipmentChanges = [];
        WorkingSessions = [];
        QueuePositions = [];
        PositionLogs = [];
        Customers = [];
        Deliveries = [];
        ShipmentCosts = [];
        ShipmentSortingAndEstimatedTimes = [];
        ResourceSuggestions = [];
        DriverMessages = [];
        NotificationRequests = [];
        VehicleScanNotifications = [];
        SubcontractorAlertNotifications = [];
        DeliveryScanningStubs = [];
        ShipmentUpdates = [];
        FerryDepartures = [];
        FerryBookings = [];
        FerryShipmentUpdates = [];
        FerryBookingResources = [];
        ValidationIssues = [];
        FloorCheckFreightBillScans = [];
        FloorCheckPackageScans = [];
        LogDatas = [];

        REG_Ids = [];
    }

    public List<int> GetREG_Ids()
    {
        // A HashSet drops duplicates: REG_Ids [5] plus free-text messages with REG_Id 5 and 7 give
        // {5, 7}; the result order follows set enumeration, not input order.
        HashSet<int> INT_REG_Id_HashSet = [];

        foreach (int REG_Id in REG_Ids)
            INT_REG_Id_HashSet.Add(REG_Id);

        // Lists can be replaced through their public setters, so each is checked for null before
        // its loop, while REG_Ids above must be non-null; entries from these lists are added even
        // when their REG_Id is 0.
        if (FreeTextMessages != null)
            foreach (FreeTextMessage ftm in FreeTextMessages)
                INT_REG_Id_HashSet.Add(ftm.REG_Id);

        if (PositionLogs != null)
            foreach (PositionLog pol in PositionLogs)
                INT_REG_Id_HashSet.Add(pol.REG_Id);

        if (QueuePositions != null)
            foreach (QueuePosition queuePosition in QueuePositions)
                INT_REG_Id_HashSet.Add(queuePosition.REG_Id);

        // Each change contributes both its shipment and its delivery REG_Id.
        if (ShipmentChanges != null)
            foreach (ShipmentChange shipmentChange in ShipmentChanges)
            {
                INT_REG_Id_HashSet.Add(shipmentChange.SHI_REG_Id);
                INT_REG_Id_HashSet.Add(shipmentChange.DEL_REG_Id);
            }

        if (ResourceSuggestions != null)
            foreach (ResourceSuggestion resourceSuggestion in ResourceSuggestions)
                INT_REG_Id_HashSet.Add(resourceSuggestion.REG_Id);

        if (ShipmentCosts != null)
            foreach (ShipmentCost shipmentCost in ShipmentCosts)
                INT_REG_Id_HashSet.Add(shipmentCost.REG_Id);

        if (ShipmentUpdates != null)
            foreach (ShipmentUpdate shipmentUpdate in ShipmentUpdates)
                INT_REG_Id_HashSet.Add(shipmentUpdate.REG_Id);

        // Each delivery's Shipments and TrashedShipments must be non-null, as they are enumerated
        // unchecked. A shipment with SHI_REG_Id 0 falls back to its delivery's DEL_REG_Id, so a
        // delivery with REG_Id 3 and shipments 0 and 8 adds 3 and 8, while a delivery with no
        // shipments adds no DEL_REG_Id.
        if (Deliveries != null)
            foreach (Delivery delivery in Deliveries)
            {
                foreach(Shipment shipment in delivery.Shipments)
                {
                    if (shipment.SHI_REG_Id != default)
                        INT_REG_Id_HashSet.Add(shipment.SHI_REG_Id);
                    else
                        INT_REG_Id_HashSet.Add(delivery.DEL_REG_Id);
                }

                foreach (TrashedShipment trashedShipment in delivery.TrashedShipments)
                    INT_REG_Id_HashSet.Add(trashedShipment.REG_Id);
            }

        // Here a REG_Id of 0 is skipped outright; lists such as WorkingSessions, Customers and
        // DriverMessages are not visited at all.
        if (ShipmentSortingAndEstimatedTimes != null)
            foreach (var shipmentSortingAndEstimatedTimes in ShipmentSortingAndEstimatedTimes)
                if (shipmentSortingAndEstimatedTimes.REG_Id != default)
                    INT_REG_Id_HashSet.Add(shipmentSortingAndEstimatedTimes.REG_Id);

        // Returns null, not an empty list, when no id was found, so callers must check for null.
        return INT_REG_Id_HashSet.Count > 0 ? new List<int>(INT_REG_Id_HashSet) : null;
    }

    /// <summary>
    /// Items are appended in input order with no deduplication, and REG_Ids and oldREG_Ids are not
    /// carried over, so the result's REG_Ids is empty. An empty input list yields a fresh all-empty
    /// container. Every list of every input must be non-null, since List.AddRange throws
    /// ArgumentNullException on null; the null checks in GetREG_Ids do not apply here.
    /// </summary>
    public static DataContainer MergeDataContainers(List<DataContainer> dataContainers)
    {
        DataContainer dataContainer = new();

        foreach (DataContainer d in dataContainers)
        {
            // Items are shared with the source lists, not cloned; for class types such as Customer
            // both containers then refer to the same objects.
            dataContainer.FreeTextMessages.AddRange(d.FreeTextMessages);
            dataContainer.ShipmentChanges.AddRange(d.ShipmentChanges);
            dataContainer.WorkingSessions.AddRange(d.WorkingSessions);
            dataContainer.QueuePositions.AddRange(d.QueuePositions);
            dataContainer.PositionLogs.AddRange(d.PositionLogs);
            dataContainer.Customers.AddRange(d.Customers);
            dataContainer.Deliveries.AddRange(d.Deliveries);
            dataContainer.ShipmentCosts.AddRange(d.ShipmentCosts);
            dataContainer.ShipmentSortingAndEstimatedTimes.AddRange(d.ShipmentSortingAndEstimatedTimes);
            dataContainer.ResourceSuggestions.AddRange(d.ResourceSuggestions);
            dataContainer.DriverMessages.AddRange(d.DriverMessages);
            dataContainer.NotificationRequests.AddRange(d.NotificationRequests);
            dataContainer.VehicleScanNotifications.AddRange(d.VehicleScanNotifications);
            dataContainer.SubcontractorAlertNotifications.AddRange(d.SubcontractorAlertNotifications);
            dataContainer.DeliveryScanningStubs.AddRange(d.DeliveryScanningStubs);
            dataContainer.ShipmentUpdates.AddRange(d.ShipmentUpdates);
            dataContainer.FerryDepartures.AddRange(d.FerryDepartures);
            dataContainer.FerryBookings.AddRange(d.FerryBookings);
            dataContainer.FerryShipmentUpdates.AddRange(d.FerryShipmentUpdates);
            dataContainer.FerryBookingResources.AddRange(d.FerryBookingResources);
            dataContainer.ValidationIssues.AddRange(d.ValidationIssues);
            dataContainer.FloorCheckFreightBillScans.AddRange(d.FloorCheckFreightBillScans);
            dataContainer.FloorCheckPackageScans.AddRange(d.FloorCheckPackageScans);
            dataContainer.LogDatas.AddRange(d.LogDatas);
        }

        return dataContainer;
    }
}
