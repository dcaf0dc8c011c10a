using System.Collections.Concurrent;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Message.Server.Library;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.Notification;
using Cyritia.Main.Utility;
using Lock = System.Threading.Lock;
using MessageType = Cyritia.Main.Message.Server.Library.MessageType;


namespace Cyritia.Main.Order.DispatchV2.Action;

[ClassAccess(Model.Tables.AOB_AccessObject.Dispatch)]
[ClassAccess(Model.Tables.AOB_AccessObject.Order)]
// ReSharper disable once RedundantExtendsListEntry
public class NotificationRequestQueueSender : INotificationRequestQueueSender
{
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly IMessageServiceV2 _messageServer;
    protected readonly ICache _cache;
    protected readonly Lazy<IGeneralNotificationFactory> _generalNotificationFactory;
    protected readonly Lazy<ISubcontractorAlertNotificationFactory> _subcontractorAlertNotificationFactory;
    protected readonly Lazy<IVehicleScanNotificationFactory> _vehicleScanNotificationFactory;
    private Thread? _notificationWorker;
    /// <summary>
    /// Holds NotificationRequest and SubcontractorAlertNotification items; items of any other type
    /// are dequeued and dropped by the worker.
    /// </summary>
    private readonly ConcurrentQueue<object> _notificationRequestsToSend = [];
    private readonly Lock _notificationWorkerLockObject = new();
    private readonly Lock _lockObject = new();
    private readonly List<DataContainer> _pendingDataToSend = [];

    public NotificationRequestQueueSender(Lazy<IGeneralNotificationFactory> generalNotificationFactory,
        Lazy<ISubcontractorAlertNotificationFactory> subcontractorAlertNotificationFactory,
        Lazy<IVehicleScanNotificationFactory> vehicleScanNotificationFactory,
        ICyritiaLogger cyritiaLogger,
        IMessageServiceV2 messageServer,
        ICache cache)
    {
        _generalNotificationFactory = generalNotificationFactory;
        _subcontractorAlertNotificationFactory = subcontractorAlertNotificationFactory;
        _vehicleScanNotificationFactory = vehicleScanNotificationFactory;
        _cyritiaLogger = cyritiaLogger;
        _messageServer = messageServer;
        _cache = cache;
    }

    // thread/lock safe
    public void SendNotificationQueued(object notification)
    {
        _notificationRequestsToSend.Enqueue(notification); // thread safe
        // The check and the start happen under the same lock the worker takes before clearing the
        // field, so an item enqueued while the worker is exiting either gets picked up by it or
        // starts a new worker.
        using (_notificationWorkerLockObject.EnterScope())
            if (_notificationWorker is not { IsAlive: true })
            {
                /* The worker needs to be started here, and not at the end of queue-method!
                 * Reason: After starting the worker thread some of the dependency properties will be initiated if they 
                 * also may create a thread. This will cause a deadlock as both thread are initiating dispatch-logics (which
                 * requires already initiated logics) */
                OnWorkStarting();
                // Background thread, so a worker still running never keeps the process alive at
                // shutdown.
                _notificationWorker = new Thread(SendQueuedNotificationRequests) { IsBackground = true };
                _notificationWorker.Start();
            }
    }

    // called inside the worker lock before a new worker thread is started
    protected virtual void OnWorkStarting()
    {
    }

    // called inside the worker lock when the worker has no more jobs
    protected virtual void OnQueueDrained()
    {
    }

    // thread safe
    private void SendQueuedNotificationRequests()
    {
        try
        {
            while (true)
            {
                // The queue is tried first without the lock; the lock is taken only when it looks
                // empty, to close the race with a producer.
                if (!_notificationRequestsToSend.TryDequeue(out var notification))
                    using (_notificationWorkerLockObject.EnterScope()) // lock so this is "thread/static-attributes safe"
                    {
                        // An item enqueued between the failed dequeue and taking the lock is
                        // handled by this worker, because the producer saw a live worker and
                        // started none.
                        if (!_notificationRequestsToSend.IsEmpty)
                            // if this is still not empty when lock is given, continue so no new worker need to be started
                            continue;
                        // Clearing the field inside the lock lets the next SendNotificationQueued
                        // start a fresh worker.
                        _notificationWorker = null; // we need to set this to null inside the lock-scope
                        OnQueueDrained();
                        break; // worker has no more jobs => exit worker-loop
                    }

                switch (notification)
                {
                    case NotificationRequest notificationRequest:
                        // A new notification object is created for each request.
                        GeneralNotification generalNotification = _generalNotificationFactory.Value.Create();
                        generalNotification.SendNotification(notificationRequest);
                        break;
                    case Model.Dispatch.SubcontractorAlertNotification subcontractorAlertNotification:
                        Notification.SubcontractorAlertNotification subcontractorAlertNotificationService =
                            _subcontractorAlertNotificationFactory.Value.Create();
                        subcontractorAlertNotificationService.SendSubcontractorAlertNotifications(
                            subcontractorAlertNotification);
                        break;
                }
            }
        }
        catch (Exception error)
        {
            // An exception ends this worker without clearing the field; since the thread is then
            // no longer alive, the next enqueue starts a new worker that picks up the remaining
            // items.
            _cyritiaLogger.LogError(error, ""); // log specific error but run worker until jobs done, and create in a new worker
        }
    }

    public bool SendPendingMessages()
    {
        List<DataContainer> data;

        lock (_lockObject)
        {
            // Copying and clearing under the lock keeps containers added during the send for the
            // next call.
            data = new List<DataContainer>(_pendingDataToSend);
            _pendingDataToSend.Clear();
        }

        DataContainer mergeData = DataContainer.MergeDataContainers(data);
        UpdateResultAndSend(mergeData);

        return true;
    }

    /// <summary>
    /// Flattens the model lists of one container into a single data-update message and passes
    /// drivers, notifications and alerts on to their own channels. A null container sends nothing.
    /// </summary>
    protected bool UpdateResultAndSend(DataContainer? data)
    {
        if (data is null)
            return true;

        List<ModelBase> modelsSent = [];
        modelsSent.AddRange(data.FreeTextMessages);
        modelsSent.AddRange(data.ShipmentChanges);
        modelsSent.AddRange(data.WorkingSessions);
        modelsSent.AddRange(data.QueuePositions);
        modelsSent.AddRange(data.PositionLogs);

        modelsSent.AddRange(data.Customers);
        modelsSent.AddRange(data.Deliveries);
        modelsSent.AddRange(data.ShipmentCosts);
        modelsSent.AddRange(data.ShipmentSortingAndEstimatedTimes);
        modelsSent.AddRange(data.ShipmentUpdates);
        modelsSent.AddRange(data.DeliveryScanningStubs);
        modelsSent.AddRange(data.ResourceSuggestions);
        modelsSent.AddRange(data.FerryBookings);
        modelsSent.AddRange(data.FerryShipmentUpdates);
        modelsSent.AddRange(data.FerryDepartures);
        modelsSent.AddRange(data.FerryBookingResources);
        // ResourceSuggestions is added twice, so its items appear twice in the message.
        modelsSent.AddRange(data.ResourceSuggestions);

        List<int>? REG_Ids = data.GetREG_Ids();
        if (data.oldREG_Ids?.Count > 0) // moved users should get data, even if no longer user of the menu (so the menu disapears nicely)
            foreach (int REG_Id in data.oldREG_Ids)
            {
                // When GetREG_Ids returns null but old ids exist, the list is created here, so the
                // old recipients still get the update.
                REG_Ids ??= [];
                if (!REG_Ids.Contains(REG_Id))
                    REG_Ids.Add(REG_Id);
            }

        if (modelsSent.Count > 0)
            SendMessage(modelsSent[0].OFF_Id, MessageType.DataHasUpdated, modelsSent, REG_Ids);

        if (data.DriverMessages.Count > 0)
        {
            List<ModelBase> driverMessageModels = new(data.DriverMessages);
            SendMessage(driverMessageModels[0].OFF_Id, MessageType.DriverMessage, driverMessageModels, null);
        }

        // Notifications go through the queue so the caller does not wait for them to be sent.
        foreach (NotificationRequest notificationRequest in data.NotificationRequests)
            SendNotificationQueued(notificationRequest);

        if (data.VehicleScanNotifications.Count > 0)
        {
            Notification.VehicleScanNotification scanNotification =
                _vehicleScanNotificationFactory.Value.Create();
            scanNotification.SendVehicleScanNotifications(data.VehicleScanNotifications);
        }

        // Send subcontractor alerts through the existing notification queue
        if (data.SubcontractorAlertNotifications.Count > 0)
            foreach (Model.Dispatch.SubcontractorAlertNotification alert in data.SubcontractorAlertNotifications)
                SendNotificationQueued(alert);

        return true;
    }

    public void SendMessage(int OFF_Id, MessageType type, ModelBase model, List<int>? REG_Ids)

    {
        List<ModelBase> models = [model];
        SendMessage(OFF_Id, type, models, REG_Ids);
    }

    public void SendMessage(int OFF_Id, MessageType type, List<ModelBase>? models, List<int>? REG_Ids)
    {
        if (models is null)
            return;

        // The OFF_Id must exist in the office cache, otherwise FirstOrDefault yields null and the
        // dereference throws.
        List<IOffice?>? offices = _cache.Offices.GetAll();
        string OFF_Guid = offices.FirstOrDefault(o => o!.OFF_Id == OFF_Id)!.OFF_Guid.ToString();
        _messageServer.Send(OFF_Guid, type, models, REG_Ids);
    }

    // Method that can collect data and send later, or send directly.
    public bool UpdateResult(DataContainer? data, bool sendDirectly = true)
    {
        if (sendDirectly)
            return UpdateResultAndSend(data);
        lock (_lockObject)
        {
            // A null container is stored here as it is.
            _pendingDataToSend.Add(data!);
        }

        return true;
    }
}
