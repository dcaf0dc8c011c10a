using System.Collections.Concurrent;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Order.DispatchV2.CacheData;
using Cyritia.Main.Order.DispatchV2.DatabaseData;

namespace Cyritia.Main.Order.DispatchV2;

/// <summary>
/// The loaded dispatch data by office and id and the panel visibility flags.
/// </summary>
public partial class DispatchViewModel
{
    private readonly OfficeAndIdLookupList<CustomerViewModel> _customers = new();
    private readonly OfficeAndIdLookupList<DeliveryViewModel> _deliveries = new();
    private readonly OfficeAndIdLookupList<ShipmentViewModel> _shipments = new();
    private readonly OfficeAndIdLookupList<TrashedShipmentViewModel> _trashedShipments = new();
    private readonly OfficeAndIdLookupList<WorkingSessionViewModel> _workingSessions = new();
    private readonly OfficeAndIdLookupList<PositionLog> _vehiclePositionLogs = new();
    private readonly OfficeAndIdLookupList<PositionLog> _employeePositionLogs = new();
    private readonly OfficeAndIdLookupList<QueuePosition> _vehicleQueuePositions = new();
    private readonly OfficeAndIdLookupList<QueuePosition> _employeeQueuePositions = new();
    private readonly Dictionary<Tuple<int, int>, int> _statusDestinationRows = new();
    private readonly ConcurrentQueue<ModelBase> _incomingMessageQueue = new();
    private readonly System.Threading.Lock _requestCloseLock = new();

    /// <summary>
    /// True until MasterResources has preselected its first item once.
    /// </summary>
    private bool firstLoad = true;

    private bool _vehiclesVisible;
    private bool _trailersVisible;
    private bool _employeesVisible;
    private bool _subcontractorsVisible;
    private bool _hubsVisible;
    private bool _routesVisible;
    private bool _queueVisible;
    private bool _mapVisible;
    private bool _linkVisible;
    private bool _filterVisible;
    private bool _messagesVisible;
    private bool _pendingChangesVisible;
    private bool _addressesVisible;
    private bool _resourceInformationVisible;
    private bool _shipmentInformationVisible;
    private bool _shipmentSuggestionsVisible;
    private bool _driverSuggestionsVisible;
    private bool _sendPushMessages;
    private string _shipmentMessage;
    private MessageDisplayTypes _messageDisplayType;
    private int _syncMarginMinutes;

    public int OFF_Id => _OFF_Id;

    public List<int> REG_Ids => _REG_Ids;

    public OfficeAndIdLookupList<CustomerViewModel> Customers => _customers;

    public OfficeAndIdLookupList<ShipmentViewModel> Shipments => _shipments;

    public List<ShipmentViewModel> ShipmentsClone => _shipments.ItemsClone;

    public CustomerViewModel GetCustomer(int OFF_Id, int CUS_Id) => _customers[OFF_Id, CUS_Id];

    public FerryBookingViewModel GetFerryBooking(int OFF_Id, int FBO_Id) => _ferryBookings?[OFF_Id, FBO_Id];
}
