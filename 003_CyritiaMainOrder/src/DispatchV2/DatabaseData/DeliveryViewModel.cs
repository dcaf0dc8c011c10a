/*
 * Wraps one Delivery record as a bindable view model for the dispatch screen. Each DEL_, CPR_,
 * CRE_ and income or cost property reads and writes the held model directly, raises a change
 * notification and sets DataChanged, and many setters also re-resolve a cached lookup object or a
 * derived display string. The constructor resolves those lookups through ICache, builds child view
 * models for addresses, shipments, trashed shipments and consignment addresses, and then calls the
 * parameterless UpdateData to rebuild the remaining child lists and summaries. Newer server data
 * arrives through UpdateData(Delivery), which copies fields and child lists only when the incoming
 * update counter is later, and otherwise refreshes only the matching shipments. Both paths then
 * merge scan data through SetScanningStubData and rebuild the children, and the reconcilers move
 * vanished items into the paired Deleted lists and mark them Revoked.
 */
using System.Text;
using Microsoft.Maui.Graphics;
using Cyritia.Main.AdjustedTime;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Dispatch;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Utility;
using CapacityType = Cyritia.Main.Common.CacheItems.SelectableItems.CapacityType;
using ConsignmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentType;
using Container = Cyritia.Main.Common.CacheItems.SelectableItems.Container;
using DeliveryCreateType = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryCreateType;
using DeliveryOption = Cyritia.Main.Common.CacheItems.SelectableItems.DeliveryOption;
using HomeDeliverySetting = Cyritia.Main.Common.CacheItems.SelectableItems.HomeDeliverySetting;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using PriceList = Cyritia.Main.Common.CacheItems.SelectableItems.PriceList;
using PriceServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceServiceType;
using PriceVehicleType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceVehicleType;
using Product = Cyritia.Main.Common.CacheItems.SelectableItems.Product;
using Query = Cyritia.Main.Common.CacheItems.SelectableItems.Query;
using QuerySet = Cyritia.Main.Common.CacheItems.SelectableItems.QuerySet;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;
using Trail = Cyritia.Main.Common.CacheItems.SelectableItems.Trail;
using TripStatus = Cyritia.Main.Common.CacheItems.SelectableItems.TripStatus;

namespace Cyritia.Main.Order.DispatchV2.DatabaseData;

/// <summary>
/// OnPropertyChanged and DataChanged come from SyncChangesViewModel. Almost every setter in this
/// class first compares against the stored value, so assigning an unchanged value raises no
/// notification, triggers no dependent recalculation and leaves DataChanged as it was.
/// </summary>
public class DeliveryViewModel : SyncChangesViewModel {
    protected readonly IShipmentViewModelFactory _databaseDataShipmentViewModelFactory;
    protected readonly IAddressViewModelFactory _addressViewModelFactory;
    protected readonly ICyritiaLogger _cyritiaLogger;
    protected readonly ICache _cache;
    private readonly DispatchViewModel _dispatchViewModel;
    /// <summary>
    /// The only reference to the wrapped record. UpdateData(Delivery) copies incoming values and
    /// list contents into this same instance instead of replacing it, and Clear sets it to null.
    /// Every passthrough property dereferences it.
    /// </summary>
    private Delivery _model;
    public Delivery Model => _model;

    public bool DataUpdateOrSyncInProgress { get; set; }
    /// <summary>
    /// Set once in the constructor from the access rights for the delivery's office. When false,
    /// the DEL_Income, DEL_IndirectIncome, DEL_Cost, DEL_IndirectCost and DEL_ResourceValue getters
    /// return null, and SetPriceItemsData leaves PriceItemCount null. The setters still write to
    /// the model whatever this flag holds.
    /// </summary>
    public bool ShowPrices { get; set; }

    public DispatchViewModel DispatchViewModel => _dispatchViewModel;

    /// <summary>
    /// When there are no trashed shipments, this returns the live _addresses list itself. Otherwise
    /// it builds a new list each time it is read, keeping only addresses used as the from or to
    /// address of a shipment that is not trashed. For example, with addresses A, B and C, shipment
    /// A to B live and shipment B to C trashed, the result is A and B. Items added to that filtered
    /// copy never reach Addresses.
    /// </summary>
    public List<AddressViewModel> ActiveAddresses => TrashedShipments.Count > 0 ? 
        _addresses.Where(adr => Shipments.Exists(x => !x.SHI_Trashed &&
        (x.SHI_ADR_Id_From == adr.ADR_Id || x.SHI_ADR_Id_To == adr.ADR_Id))).ToList() :
        _addresses;
    private List<AddressViewModel> _addresses = new List<AddressViewModel>();
    /// <summary>
    /// The setter notifies only when a different list instance is assigned. The constructor and the
    /// update methods add, remove and sort through the getter, and those changes raise no
    /// notification for this property.
    /// </summary>
    public List<AddressViewModel> Addresses {
        get => _addresses; set {
            if (_addresses != value) {
                _addresses = value;
                OnPropertyChanged(nameof(Addresses));
            }
        }
    }
    private List<ConsignmentAddressViewModel> _consignmentAddressViewModels = new List<ConsignmentAddressViewModel>();
    /// <summary>
    /// Receives consignment address view models that UpdateOrAddConsignmentAddress finds missing
    /// from the model. Nothing in this class empties it, so it grows across updates.
    /// </summary>
    private List<ConsignmentAddressViewModel> _deletedConsignmentAddressViewModels = new List<ConsignmentAddressViewModel>();
    private List<ShipmentViewModel> _shipments = new List<ShipmentViewModel>();
    private List<TrashedShipmentViewModel> _trashedShipments = new List<TrashedShipmentViewModel>();
    /// <summary>
    /// Each live child list below is paired with a Deleted list. The Update...ViewModels
    /// reconcilers match items by id, move view models whose id no longer appears in the model into
    /// the Deleted list and set Revoked on them. Clear empties none of the Deleted lists.
    /// </summary>
    private List<PackageViewModel> _packages = new List<PackageViewModel>();
    private List<PackageViewModel> _deletedPackages = new List<PackageViewModel>();
    private List<PriceItemViewModel> _priceItems = new List<PriceItemViewModel>();
    private List<PriceItemViewModel> _deletedPriceItems = new List<PriceItemViewModel>();
    private List<ProofOfDeliveryViewModel> _proofOfDeliveries = new List<ProofOfDeliveryViewModel>();
    private List<ProofOfDeliveryViewModel> _deletedProofOfDeliveries = new List<ProofOfDeliveryViewModel>();
    private List<PriceAddServiceViewModel> _priceAddServices = new List<PriceAddServiceViewModel>();
    private List<PriceAddServiceViewModel> _deletedPriceAddServices = new List<PriceAddServiceViewModel>();
    private List<DeliveryQueryViewModel> _deliveryQueries = new List<DeliveryQueryViewModel>();
    private List<DeliveryQueryViewModel> _deletedDeliveryQueries = new List<DeliveryQueryViewModel>();
    private List<DamageViewModel> _damages = new List<DamageViewModel>();
    private List<DamageViewModel> _deletedDamages = new List<DamageViewModel>();
    private List<AttachmentViewModel> _attachments = new List<AttachmentViewModel>();
    private List<AttachmentViewModel> _deletedAttachments = new List<AttachmentViewModel>();
    private List<ContainerItemViewModel> _containerItems = new List<ContainerItemViewModel>();
    private List<ContainerItemViewModel> _deletedContainerItems = new List<ContainerItemViewModel>();
    private List<LooseItemViewModel> _looseItems = new List<LooseItemViewModel>();
    private List<LooseItemViewModel> _deletedLooseItems = new List<LooseItemViewModel>();
    private List<LockViewModel> _locks = new List<LockViewModel>();
    private List<LockViewModel> _deletedlocks = new List<LockViewModel>();

    /// <summary>
    /// The order of the steps matters. Lookups run first because later steps read them. UpdateData
    /// runs before the address and shipment view models exist and touches only the other child
    /// lists. Colours derived from package counts follow UpdateData, and the start, end, first and
    /// last references are resolved only after their lists are filled.
    /// </summary>
    public DeliveryViewModel(
    IShipmentViewModelFactory databaseDataShipmentViewModelFactory,
    IAddressViewModelFactory addressViewModelFactory,
    ICyritiaLogger cyritiaLogger,
    ICache cache,
    DispatchViewModel dispatchViewModel,
    Delivery model) {

        _databaseDataShipmentViewModelFactory = databaseDataShipmentViewModelFactory;
        _addressViewModelFactory = addressViewModelFactory;
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
        _dispatchViewModel = dispatchViewModel;
        _model = model;

        // Access for the price calculation object is counted as granted when GetAccess returns a
        // value above zero, so zero or a negative value hides all money figures.
        ShowPrices = _cache.AccessRights.GetAccess(model.OFF_Id, AOB_AccessObject.OrderMenuPriceCalculation) > 0;
        // Office must be set before UpdateData, because SetPackageData reads
        // Office.OFF_PackageMissingTimeout. If the office lookup fails, that read throws inside
        // SetPackageData's try, and the package summaries stay unset.
        SetOffice();
        SetDeliveryCreateType();
        SetStatus();
        SetTripStatus();
        SetPriceServiceType();
        SetPriceVehicleType();
        SetCustomer();
        SetRegion();
        // At this point Shipments is still empty, so the loop inside SetConsignmentType calls
        // SetShipmentConsignmentType on no shipment. Only later changes to DEL_CNT_Id reach the
        // shipment view models.
        SetConsignmentType();
        SetUserCreated();
        SetTrail();
        SetQuerySet();
        SetContainer();
        SetMessagesCodes();
        // Builds the price item, package, proof of delivery, additional service, query, damage,
        // attachment, container, loose item and lock view models, and the summaries that the
        // dispatch view model enables. Addresses and shipments are created further down.
        UpdateData();
        SetDateBackground();
        // The NumberOfMissingPackages setter refreshes these colours only when the value changes.
        // This explicit call covers the cases where SetPackageData left the value at its initial
        // null or never ran because PackageDataUsed is false.
        SetMissingPackageColors();
        // PackagesScanned refreshes these colours through its setter, but only on a change.
        // Calling it here also covers the case where package data is disabled and
        // _areThereAnyPackagesUnscanned is still null, which clears both colours.
        SetNumberOfScannedPackageColors();
        SetTimeHoursAndMinutes();
        SetCalculatedTimeHoursAndMinutes();

        //Fixar knepigheter - skall skickas som null ifall de inte har något värde
        model.DEL_CalculatedVolume = NullIfZero(model.DEL_CalculatedVolume);
        // Like the line before, these assignments go to the model directly and not through the
        // properties, so they raise no notification and do not set DataChanged.
        // UpdateData(Delivery) applies NullIfZero to the same calculated fields through the
        // setters.
        model.DEL_CalculatedArea = NullIfZero(model.DEL_CalculatedArea);
        model.DEL_CalculatedLoadMeter = NullIfZero(model.DEL_CalculatedLoadMeter);
        model.DEL_CalculatedWeight = NullIfZero(model.DEL_CalculatedWeight);
        model.DEL_CalculatedPackages = NullIfZero(model.DEL_CalculatedPackages);
        model.DEL_CalculatedTimeMinutes = NullIfZero(model.DEL_CalculatedTimeMinutes);
        model.DEL_CalculatedExtraDimension1 = NullIfZero(model.DEL_CalculatedExtraDimension1);
        model.DEL_CalculatedExtraDimension2 = NullIfZero(model.DEL_CalculatedExtraDimension2);
        model.DEL_CalculatedExtraDimension3 = NullIfZero(model.DEL_CalculatedExtraDimension3);
        model.DEL_CalculatedExtraDimension4 = NullIfZero(model.DEL_CalculatedExtraDimension4);
        model.DEL_CalculatedExtraDimension5 = NullIfZero(model.DEL_CalculatedExtraDimension5);

        //Adresser
        foreach (Address address in _model.Addresses) {
            // The factory receives both the dispatch view model and this delivery, so each address
            // view model can reach its owner. Adding through the getter raises no Addresses
            // notification.
            AddressViewModel addressViewModel = _addressViewModelFactory.Create(dispatchViewModel, this, address);
            Addresses.Add(addressViewModel);
        }

        // Sorting happens once after all addresses are added, not after each add.
        SortAddresses();

        // Start and end addresses can be resolved only now, because GetAddress searches the
        // Addresses list. An id with no matching address leaves the property null.
        SetStartAddress();
        SetEndAddress();

        //Shipments
        foreach (Shipment shipment in _model.Shipments) {
            // Shipment view models come from the injected factory and receive this delivery as
            // their owner. Their order follows _model.Shipments, and FirstShipment and
            // LastShipment are derived from SHI_Order instead of list position.
            ShipmentViewModel shipmentViewModel =  _databaseDataShipmentViewModelFactory.Create(this, shipment);
            Shipments.Add(shipmentViewModel);
        }

        // When the delivery has no shipments, First throws inside SetFirstShipment, the exception
        // is logged and FirstShipment stays null. SetLastShipment behaves the same way.
        SetFirstShipment();
        SetLastShipment();

        // Trashed shipment view models are created directly, without a factory.
        // UpdateData(Delivery) discards and recreates all of them on each full update.
        foreach (TrashedShipment trashedShipment in _model.TrashedShipments) {
            TrashedShipmentViewModel trashedShipmentViewModel = new TrashedShipmentViewModel(this, trashedShipment);
            TrashedShipments.Add(trashedShipmentViewModel);
        }
        // Consignment address view models are created in model order. Later updates reconcile them
        // by CAR_Id in UpdateOrAddConsignmentAddress.
        foreach (ConsignmentAddress consignmentAddress in _model.ConsignmentAddresses) {
            ConsignmentAddressViewModels.Add(new ConsignmentAddressViewModel(this, consignmentAddress));
        }
    }

    /// <summary>
    /// Orders by ADR_Order, ascending. List.Sort is not stable, so addresses with equal ADR_Order
    /// can come out in any relative order.
    /// </summary>
    private void SortAddresses() {
        Addresses.Sort((a, b) => a.ADR_Order.CompareTo(b.ADR_Order));
    }

    /// <summary>
    /// Looks up an existing view model by OFF_Id and ADR_Id. A match is updated in place and keeps
    /// its list position. A new address is appended, the list is sorted again, and the start and
    /// end addresses are re-resolved, because the new entry may be the one DEL_ADR_Id_Start or
    /// DEL_ADR_Id_End refers to.
    /// </summary>
    private void UpdateOrAddAddress(Address model) {
        AddressViewModel existingAddressViewModel = GetAddress(model.OFF_Id, model.ADR_Id);
        if (existingAddressViewModel != null) {
            existingAddressViewModel.UpdateData(model);
        } else {
            Addresses.Add(_addressViewModelFactory.Create(_dispatchViewModel, this, model));
            SortAddresses();
            SetStartAddress();
            SetEndAddress();
        }
    }

    /// <summary>
    /// Removes every address view model whose (OFF_Id, ADR_Id) pair is missing from listToKeep.
    /// Candidates are collected first and removed in a second pass, because removing from a List
    /// while enumerating it throws. Removed view models are not cleared, not moved to a Deleted
    /// list and raise no notification. StartAddress and EndAddress are not re-resolved here.
    /// </summary>
    private void RemoveAllAddressesBut(List<Address> listToKeep) {
        List<AddressViewModel> toRemove = new List<AddressViewModel>();
        foreach (AddressViewModel addressViewModel in this.Addresses) {
            bool keep = false;
            foreach (Address address in listToKeep) {
                if (address.OFF_Id == addressViewModel.OFF_Id && address.ADR_Id == addressViewModel.ADR_Id) {
                    keep = true;
                }
            }
            if (!keep) {
                toRemove.Add(addressViewModel);
            }
        }

        foreach (AddressViewModel addressViewModel in toRemove) {
            this.Addresses.Remove(addressViewModel);
        }
    }

    /// <summary>
    /// Matches on OFF_Id and SHI_Id. An existing view model is updated in place. A new one is
    /// appended and the first and last shipments are recomputed. Shipments missing from the
    /// incoming model are not removed by this method.
    /// </summary>
    private void UpdateOrAddShipment(Shipment model) {
        ShipmentViewModel existingShipmentViewModel = Shipments.FirstOrDefault(ship => ship.OFF_Id == model.OFF_Id && ship.SHI_Id == model.SHI_Id);
        if (existingShipmentViewModel != null) {
            existingShipmentViewModel.UpdateData(model);
        } else {
            Shipments.Add(_databaseDataShipmentViewModelFactory.Create(this, model));
            SetFirstShipment();
            SetLastShipment();
        }
    }

    /// <summary>
    /// Reconciles by CAR_Id. The dictionary starts with every current view model, matched ids are
    /// updated and removed from it, unmatched model entries get new view models, and whatever
    /// remains is moved to the Deleted list and revoked. For example, with view models 1 and 2 and
    /// a model holding 2 and 3, id 2 is updated, 3 is added and 1 is revoked.
    /// </summary>
    private void UpdateOrAddConsignmentAddress() {
        bool consignmentAddressChanged = false;
        Dictionary<int, ConsignmentAddressViewModel> vieModelDictionary = new Dictionary<int, ConsignmentAddressViewModel>();
        foreach (ConsignmentAddressViewModel viewModel in ConsignmentAddressViewModels) {
            // If two view models share a CAR_Id, the later one replaces the earlier in the
            // dictionary. The earlier one is then neither updated nor revoked.
            vieModelDictionary[viewModel.CAR_Id] = viewModel;
        }

        foreach (ConsignmentAddress model in _model.ConsignmentAddresses) {
            if (vieModelDictionary.ContainsKey(model.CAR_Id)) {
                vieModelDictionary[model.CAR_Id].UpdateData(model);
                vieModelDictionary.Remove(model.CAR_Id);
            } else {
                ConsignmentAddressViewModels.Add(new ConsignmentAddressViewModel(this, model));
                consignmentAddressChanged = true;
            }
        }
        foreach (ConsignmentAddressViewModel vieModel in vieModelDictionary.Values) {
            _deletedConsignmentAddressViewModels.Add(vieModel);
            ConsignmentAddressViewModels.Remove(vieModel);
            vieModel.Revoked = true;
            consignmentAddressChanged = true;
        }
        // The list instances stay the same, so their setters would not notify. These explicit
        // notifications tell bindings about adds and removals, and they fire only when at least
        // one occurred.
        if (consignmentAddressChanged) {
            OnPropertyChanged(nameof(ConsignmentAddressViewModels));
            OnPropertyChanged(nameof(DeletedConsignmentAddressViewModels));
        }
    }

    private Color _deliveryCreateTypeBackground;
    public Color DeliveryCreateTypeBackground { 
        get => _deliveryCreateTypeBackground; 
        set { 
            if (_deliveryCreateTypeBackground != value) {
                _deliveryCreateTypeBackground = value; 
                OnPropertyChanged(nameof(DeliveryCreateTypeBackground)); 
            }
        } 
    }
    private DeliveryCreateType _deliveryCreateType;
    public DeliveryCreateType DeliveryCreateType {
        get => _deliveryCreateType;
        set {
            if (_deliveryCreateType != value) {
                _deliveryCreateType = value;
                OnPropertyChanged(nameof(DeliveryCreateType));
            }
        }
    }

    /// <summary>
    /// Resolves the create type from the cache by office and DEL_DCT_Id. Its own colour wins, and
    /// when that is null the dispatch setting's shipment back colour is used, or null if there is
    /// no setting. If the lookup returns null, reading DCD_Color throws, the error is logged, and
    /// the background keeps its previous value.
    /// </summary>
    private void SetDeliveryCreateType() {
        try {
            DeliveryCreateType = _cache.DeliveryCreateTypes.GetSingle(OFF_Id, DEL_DCT_Id, true);
            if (DeliveryCreateType.DCD_Color != null) {
                DeliveryCreateTypeBackground = DeliveryCreateType.DCD_Color;
            } else {
                DeliveryCreateTypeBackground = _dispatchViewModel.DispatchSetting?.SWG_BackColorShipment;
            }
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");  
        }
    }

    private Status _status;
    public Status Status {
        get => _status;
        set {
            if (_status != value) {
                _status = value;
                OnPropertyChanged(nameof(Status));
            }
        }
    }

    /// <summary>
    /// Resolves Status from the cache by office and DEL_STS_Id. As with the other Set methods
    /// below, a failure is logged with an empty message, and the property keeps whatever value it
    /// had before.
    /// </summary>
    private void SetStatus() {
        try {
            Status = _cache.Statuses.GetSingle(OFF_Id, DEL_STS_Id, true);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private TripStatus _tripStatus;
    public TripStatus TripStatus {
        get => _tripStatus;
        set {
            if (_tripStatus != value) {
                _tripStatus = value;
                OnPropertyChanged(nameof(TripStatus));
            }
        }
    }

    /// <summary>
    /// Runs in the constructor and again from the DEL_TST_Id setter whenever the trip status id
    /// changes.
    /// </summary>
    private void SetTripStatus() {
        try {
            TripStatus = _cache.TripStatuses.GetSingle(OFF_Id, DEL_TST_Id, true);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private PriceList _priceList;
    public PriceList PriceList {
        get => _priceList;
        set {
            if (_priceList != value) {
                _priceList = value;
                OnPropertyChanged(nameof(PriceList));
            }
        }
    }

    /// <summary>
    /// Passes false as the third GetSingle argument, where most other lookups pass true. This
    /// method runs only from the DEL_PLI_Id setter, so PriceList stays null after construction
    /// until the price list id changes.
    /// </summary>
    private void SetPriceList() {
        try {
            PriceList = _cache.PriceLists.GetSingle(OFF_Id, DEL_PLI_Id, false);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private PriceServiceType _priceServiceType;
    public PriceServiceType PriceServiceType {
        get => _priceServiceType;
        set {
            if (_priceServiceType != value) {
                _priceServiceType = value;
                OnPropertyChanged(nameof(PriceServiceType));
            }
        }
    }

    /// <summary>
    /// The resolved PriceServiceType also feeds GetHomeDeliveryReadyForDeliveryString, which reads
    /// its HomeDeliverySetting.
    /// </summary>
    private void SetPriceServiceType() {
        try {
            PriceServiceType = _cache.ServiceTypes.GetSingle(OFF_Id, DEL_PST_Id, true);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private PriceVehicleType _priceVehicleType;
    public PriceVehicleType PriceVehicleType {
        get => _priceVehicleType;
        set {
            if (_priceVehicleType != value) {
                _priceVehicleType = value;
                OnPropertyChanged(nameof(PriceVehicleType));
            }
        }
    }

    private void SetPriceVehicleType() {
        try {
            PriceVehicleType = _cache.PriceVehicleTypes.GetSingle(OFF_Id, DEL_PVT_Id, true);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private Region _region;
    public Region Region {
        get => _region;
        set {
            if (_region != value) {
                _region = value;
                OnPropertyChanged(nameof(Region));
            }
        }
    }

    /// <summary>
    /// An id of 0 means there is no region: the property is set to null without asking the cache.
    /// SetConsignmentType, SetTrail and SetQuerySet follow the same rule for their ids.
    /// </summary>
    private void SetRegion() {
        try {
            if (DEL_REG_Id != 0) {
                Region = _cache.Regions.GetSingle(OFF_Id, DEL_REG_Id, false);
            } else {
                Region = null;
            }
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private ConsignmentType _consignmentType;
    public ConsignmentType ConsignmentType {
        get => _consignmentType;
        set {
            if (_consignmentType != value) {
                _consignmentType = value;
                OnPropertyChanged(nameof(ConsignmentType));
            }
        }
    }

    /// <summary>
    /// Returns the model's own list, not a copy. It reflects the Clear and AddRange calls in
    /// UpdateData(Delivery) at once.
    /// </summary>
    public List<ConsignmentAddress> ConsignmentAddresses => Model.ConsignmentAddresses;

    public List<ConsignmentAddressViewModel> ConsignmentAddressViewModels {
        get => _consignmentAddressViewModels;
        set {
            if (_consignmentAddressViewModels != value) {
                _consignmentAddressViewModels = value;
                OnPropertyChanged(nameof(ConsignmentAddressViewModels));
            }
        }
    }

    public List<ConsignmentAddressViewModel> DeletedConsignmentAddressViewModels {
        get => _deletedConsignmentAddressViewModels;
        set {
            if (_deletedConsignmentAddressViewModels != value) {
                _deletedConsignmentAddressViewModels = value;
                OnPropertyChanged(nameof(DeletedConsignmentAddressViewModels));
            }
        }
    }

    /// <summary>
    /// The shipment refresh runs after ConsignmentType is assigned. One try covers the whole loop,
    /// so an exception from one shipment skips the shipments after it, and the error is logged.
    /// </summary>
    private void SetConsignmentType() {
        try {
            if (DEL_CNT_Id != 0) {
                ConsignmentType = _cache.ConsignmentTypes.GetSingle(OFF_Id, DEL_CNT_Id, true);
            } else {
                ConsignmentType = null;
            }

            foreach (ShipmentViewModel shipment in Shipments) {
                shipment.SetShipmentConsignmentType();
            }
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private ApplicationUser _userCreated;
    public ApplicationUser UserCreated {
        get => _userCreated;
        set {
            if (_userCreated != value) {
                _userCreated = value;
                OnPropertyChanged(nameof(UserCreated));
            }
        }
    }

    private void SetUserCreated() {
        try {
            UserCreated = _cache.ApplicationUsers.GetSingle(OFF_Id, DEL_USR_Id_Created, false);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private Trail _trail;
    public Trail Trail {
        get => _trail;
        set {
            if (_trail != value) {
                _trail = value;
                OnPropertyChanged(nameof(Trail));
            }
        }
    }

    private void SetTrail() {
        try {
            if (DEL_TRA_Id != 0) {
                Trail = _cache.Trails.GetSingle(OFF_Id, DEL_TRA_Id, false);
            } else {
                Trail = null;
            }
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private QuerySet _querySet;
    public QuerySet QuerySet {
        get => _querySet;
        set {
            if (_querySet != value) {
                _querySet = value;
                OnPropertyChanged(nameof(QuerySet));
            }
        }
    }

    private void SetQuerySet() {
        try {
            if (DEL_QUS_Id != 0) {
                QuerySet = _cache.QuerySets.GetSingle(OFF_Id, DEL_QUS_Id, false);
            } else {
                QuerySet = null;
            }
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private CustomerViewModel _customer;
    public CustomerViewModel Customer {
        get => _customer;
        set {
            if (_customer != value) {
                _customer = value;
                OnPropertyChanged(nameof(Customer));
            }
        }
    }

    /// <summary>
    /// The customer comes from the dispatch view model, not from ICache. The result may be null,
    /// and the DEL_CUS_Id setter uses that to allow a retry.
    /// </summary>
    private void SetCustomer() {
        try {
            Customer = _dispatchViewModel.GetCustomer(OFF_Id, DEL_CUS_Id);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private AddressViewModel _startAddress;
    public AddressViewModel StartAddress {
        get => _startAddress;
        set {
            if (_startAddress != value) {
                _startAddress = value;
                OnPropertyChanged(nameof(StartAddress));
            }
        }
    }

    /// <summary>
    /// GetAddress returns null when no address view model carries DEL_ADR_Id_Start. In that case
    /// StartAddress becomes null instead of keeping a stale reference.
    /// </summary>
    private void SetStartAddress() {
        try {
            StartAddress = GetAddress(OFF_Id, DEL_ADR_Id_Start);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private AddressViewModel _endAddress;
    public AddressViewModel EndAddress {
        get => _endAddress;
        set {
            if (_endAddress != value) {
                _endAddress = value;
                OnPropertyChanged(nameof(EndAddress));
            }
        }
    }

    private void SetEndAddress() {
        try {
            EndAddress = GetAddress(OFF_Id, DEL_ADR_Id_End);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private ShipmentViewModel _firstShipment;
    public ShipmentViewModel FirstShipment {
        get => _firstShipment;
        set {
            if (_firstShipment != value) {
                _firstShipment = value;
                OnPropertyChanged(nameof(FirstShipment));
            }
        }
    }

    /// <summary>
    /// OrderBy is stable, so among shipments with equal SHI_Order the one added first wins. On an
    /// empty list First throws, the error is logged, and FirstShipment keeps its earlier value.
    /// </summary>
    private void SetFirstShipment() {
        try {
            FirstShipment = Shipments.OrderBy(s => s.SHI_Order).First();
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private ShipmentViewModel _lastShipment;
    public ShipmentViewModel LastShipment {
        get => _lastShipment;
        set {
            if (_lastShipment != value) {
                _lastShipment = value;
                OnPropertyChanged(nameof(LastShipment));
            }
        }
    }

    /// <summary>
    /// Among shipments with equal SHI_Order, Last picks the one added last. On an empty list it
    /// throws, and the old value is kept as in SetFirstShipment.
    /// </summary>
    private void SetLastShipment() {
        try {
            LastShipment = Shipments.OrderBy(s => s.SHI_Order).Last();
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private string _messagesCodes;
    public string MessagesCodes {
        get => _messagesCodes;
        set {
            if (_messagesCodes != value) {
                _messagesCodes = value;
                OnPropertyChanged(nameof(MessagesCodes));
            }
        }
    }

    /// <summary>
    /// Appends a terminology label for each message field that has text, in the fixed order text,
    /// external message, sender instruction, extra text, with no separator. If only DEL_Text and
    /// DEL_ExtraText are filled, the result is the message label directly followed by the extra
    /// text label. If one of the four fields is null, Length throws, the error is logged, and
    /// MessagesCodes keeps its old value.
    /// </summary>
    private void SetMessagesCodes() {
        try {
            StringBuilder stringBuilder = new System.Text.StringBuilder();
            if (DEL_Text.Length > 0) {
                stringBuilder.Append(TerminologyProvider.GetTerminology("SWD_TXT_Message"));
            }
            if (DEL_ExternalMessage.Length > 0) {
                stringBuilder.Append(TerminologyProvider.GetTerminology("SWD_TXT_ExternalMessage"));
            }
            if (DEL_SenderInstruction.Length > 0) {
                stringBuilder.Append(TerminologyProvider.GetTerminology("SWD_TXT_SenderInstruction"));
            }
            if (DEL_ExtraText.Length > 0) {
                stringBuilder.Append(TerminologyProvider.GetTerminology("SWD_TXT_ExtraText"));
            }
            MessagesCodes = stringBuilder.ToString();
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    public List<ShipmentViewModel> Shipments {
        get => _shipments;
        set {
            if (_shipments != value) {
                _shipments = value;
                OnPropertyChanged(nameof(Shipments));
            }
        }
    }

    public List<TrashedShipmentViewModel> TrashedShipments {
        get => _trashedShipments; set {
            if (_trashedShipments != value) {
                _trashedShipments = value;
                OnPropertyChanged(nameof(TrashedShipments));
            }
        }
    }

    private Color _missingPackageBackground;
    public Color MissingPackageBackground {
        get => _missingPackageBackground;
        set {
            if (_missingPackageBackground != value) {
                _missingPackageBackground = value;
                OnPropertyChanged(nameof(MissingPackageBackground));
            }
        }
    }
    private Color _missingPackageForeground;
    public Color MissingPackageForeground {
        get => _missingPackageForeground;
        set {
            if (_missingPackageForeground != value) {
                _missingPackageForeground = value;
                OnPropertyChanged(nameof(MissingPackageForeground));
            }
        }
    }
    /// <summary>
    /// NumberOfMissingPackages is null whenever the count is zero, and a lifted null &gt; 0
    /// comparison is false, so that case clears both colours. With missing packages, the colours
    /// come from the dispatch setting, or null if there is no setting.
    /// </summary>
    private void SetMissingPackageColors() {
        try {
            if (NumberOfMissingPackages > 0) {
                MissingPackageBackground = _dispatchViewModel.DispatchSetting?.SWG_BackColorMissingPackage;
                MissingPackageForeground = _dispatchViewModel.DispatchSetting?.SWG_ForeColorMissingPackage;
            } else {
                MissingPackageBackground = null;
                MissingPackageForeground = null;
            }
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private Color _numberOfPackagesScannedBackground;
    public Color NumberOfScannedPackagesBackground {
        get => _numberOfPackagesScannedBackground;
        set {
            if (_numberOfPackagesScannedBackground != value) {
                _numberOfPackagesScannedBackground = value;
                OnPropertyChanged(nameof(NumberOfScannedPackagesBackground));
            }
        }
    }
    private Color _numberOfPackagesScannedForeground;
    public Color NumberOfScannedPackagesForeground {
        get => _numberOfPackagesScannedForeground;
        set {
            if (_numberOfPackagesScannedForeground != value) {
                _numberOfPackagesScannedForeground = value;
                OnPropertyChanged(nameof(NumberOfScannedPackagesForeground));
            }
        }
    }
    /// <summary>
    /// Three states. True, meaning some packages are unscanned, uses the missing package colours.
    /// False, meaning all are scanned, uses a light green background with the default foreground.
    /// Null, meaning there are no packages, clears both. SetPackageData stores the flag before
    /// assigning PackagesScanned, so the call from that setter sees the new state.
    /// </summary>
    private void SetNumberOfScannedPackageColors() {
        try {
            if (_areThereAnyPackagesUnscanned == true) {
                NumberOfScannedPackagesBackground = _dispatchViewModel.DispatchSetting?.SWG_BackColorMissingPackage;
                NumberOfScannedPackagesForeground = _dispatchViewModel.DispatchSetting?.SWG_ForeColorMissingPackage;
            } else if (_areThereAnyPackagesUnscanned == false) { 
                NumberOfScannedPackagesBackground = Microsoft.Maui.Graphics.Colors.LightGreen; 
                NumberOfScannedPackagesForeground = null;
            } else {
                NumberOfScannedPackagesBackground = null;
                NumberOfScannedPackagesForeground = null;
            }
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private Color _numberOfUnscannedPackagesBackground;
    public Color NumberOfUnscannedPackagesBackground {
        get => _numberOfUnscannedPackagesBackground;
        set {
            if (_numberOfUnscannedPackagesBackground != value) {
                _numberOfUnscannedPackagesBackground = value;
                OnPropertyChanged(nameof(NumberOfUnscannedPackagesBackground));
            }
        }
    }
    private Color _numberOfUnscannedPackagesForeground;
    public Color NumberOfUnscannedPackagesForeground {
        get => _numberOfUnscannedPackagesForeground;
        set {
            if (_numberOfUnscannedPackagesForeground != value) {
                _numberOfUnscannedPackagesForeground = value;
                OnPropertyChanged(nameof(NumberOfUnscannedPackagesForeground));
            }
        }
    }
    /// <summary>
    /// Driven by the NumberOfUnscannedPackages setter, so it runs only when that count changes.
    /// Like the missing count, the value is null for zero, which clears the colours.
    /// </summary>
    private void SetNumberOfUnscannedPackageColors() {
        try {
            if (NumberOfUnscannedPackages > 0) {
                NumberOfUnscannedPackagesBackground = _dispatchViewModel.DispatchSetting?.SWG_BackColorMissingPackage;
                NumberOfUnscannedPackagesForeground = _dispatchViewModel.DispatchSetting?.SWG_ForeColorMissingPackage;
            } else {
                NumberOfUnscannedPackagesBackground = null;
                NumberOfUnscannedPackagesForeground = null;
            }
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private Color _deliveryOptionBackground;
    public Color DeliveryOptionBackground {
        get => _deliveryOptionBackground;
        set {
            if (_deliveryOptionBackground != value) {
                _deliveryOptionBackground = value;
                OnPropertyChanged(nameof(DeliveryOptionBackground));
            }
        }
    }

    private Color _deliveryOptionForeground;
    public Color DeliveryOptionForeground {
        get => _deliveryOptionForeground;
        set {
            if (_deliveryOptionForeground != value) {
                _deliveryOptionForeground = value;
                OnPropertyChanged(nameof(DeliveryOptionForeground));
            }
        }
    }

    /// <summary>
    /// With no linked options, both colours are cleared. Otherwise the first option in Order that
    /// is available for dispatch and has a foreground or a background decides both colours, so one
    /// of them can still be null. If no option qualifies, or none resolves in the cache, Find
    /// returns null and both colours become null.
    /// </summary>
    public void UpdateDeliveryOptions()
    {
        try
        {
            if (DeliveryDeliveryOptions.Count == 0)
            {
                DeliveryOptionBackground = null;
                DeliveryOptionForeground = null;
            } else
            {
                DeliveryOption deliveryOption = OrderedDeliveryOptions.Find(deo => deo.DEO_AvailableForDispatch && (deo.DEO_Foreground != null || deo.DEO_Background != null));
                DeliveryOptionBackground = deliveryOption?.DEO_Background;
                DeliveryOptionForeground = deliveryOption?.DEO_Foreground;
            }
        }
        catch (Exception exception)
        {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private Office _office;
    public Office Office {
        get => _office;
        set {
            if (_office != value) {
                _office = value;
                OnPropertyChanged(nameof(Office));
            }
        }
    }

    /// <summary>
    /// Looks the office up by OFF_Id alone. The result also supplies OFF_PackageMissingTimeout to
    /// SetPackageData and UpdateMissingPackages.
    /// </summary>
    private void SetOffice() {
        try {
            Office = _cache.Offices.GetSingle(OFF_Id);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    /// <summary>
    /// The model's own link list. Each entry holds only DDO_DEO_Id, which OrderedDeliveryOptions
    /// resolves through the cache.
    /// </summary>
    public List<DeliveryDeliveryOption> DeliveryDeliveryOptions => _model.DeliveryOptions;

    /// <summary>
    /// Built again on every read: one cache lookup per link, unresolved links skipped, then a
    /// stable sort by Order. UpdateDeliveryOptions, GetRouteOptimizationOptionCodes,
    /// SetDeliveryOptionsData and DeliveryOptionsInformation each pay for that separately.
    /// </summary>
    public List<DeliveryOption> OrderedDeliveryOptions
    {
        get
        {
            List<DeliveryOption> deliveryOptions = new List<DeliveryOption>();
            foreach (DeliveryDeliveryOption deliveryDeliveryOption in DeliveryDeliveryOptions)
            {
                DeliveryOption deliveryOption = _cache.DeliveryOptions.GetSingle(OFF_Id, deliveryDeliveryOption.DDO_DEO_Id, true);
                if (deliveryOption != null)
                {
                    deliveryOptions.Add(deliveryOption);
                }
            }
            return deliveryOptions.OrderBy(c => c.Order).ToList();
        }
    }

    /// <summary>
    /// Only Office is re-resolved when the office changes. Lookups such as Status or Region also
    /// take OFF_Id, but they are re-resolved only when their own id setter sees a change.
    /// </summary>
    public int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                OnPropertyChanged(nameof(OFF_Id));
                SetOffice();
                DataChanged = true;
            }
        }
    }

    public int DEL_Id
    {
        get => _model.DEL_Id;
        set
        {
            if (_model.DEL_Id != value)
            {
                _model.DEL_Id = value;
                OnPropertyChanged(nameof(DEL_Id));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Most id properties below follow this order: write the model, notify, re-resolve the
    /// dependent lookup, then set DataChanged. The Set method reads the id back through the getter,
    /// so the model must be written first.
    /// </summary>
    public int DEL_DCT_Id
    {
        get => _model.DEL_DCT_Id;
        set
        {
            if (_model.DEL_DCT_Id != value)
            {
                _model.DEL_DCT_Id = value;
                OnPropertyChanged(nameof(DEL_DCT_Id));
                SetDeliveryCreateType();
                DataChanged = true;
            }
        }
    }

    public int DEL_DEL_Id_Combination
    {
        get => _model.DEL_DEL_Id_Combination;
        set
        {
            if (_model.DEL_DEL_Id_Combination != value)
            {
                _model.DEL_DEL_Id_Combination = value;
                OnPropertyChanged(nameof(DEL_DEL_Id_Combination));
                DataChanged = true;
            }
        }
    }

    public int DEL_STS_Id
    {
        get => _model.DEL_STS_Id;
        set
        {
            if (_model.DEL_STS_Id != value)
            {
                _model.DEL_STS_Id = value;
                OnPropertyChanged(nameof(DEL_STS_Id));
                SetStatus();
                DataChanged = true;
            }
        }
    }

    public int DEL_PLI_Id
    {
        get => _model.DEL_PLI_Id;
        set
        {
            if (_model.DEL_PLI_Id != value)
            {
                _model.DEL_PLI_Id = value;
                OnPropertyChanged(nameof(DEL_PLI_Id));
                SetPriceList();
                DataChanged = true;
            }
        }
    }

    public int DEL_PST_Id
    {
        get => _model.DEL_PST_Id;
        set
        {
            if (_model.DEL_PST_Id != value)
            {
                _model.DEL_PST_Id = value;
                OnPropertyChanged(nameof(DEL_PST_Id));
                SetPriceServiceType();
                DataChanged = true;
            }
        }
    }

    public int DEL_PVT_Id
    {
        get => _model.DEL_PVT_Id;
        set
        {
            if (_model.DEL_PVT_Id != value)
            {
                _model.DEL_PVT_Id = value;
                OnPropertyChanged(nameof(DEL_PVT_Id));
                SetPriceVehicleType();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Unlike the other id setters, this one also runs when Customer is null, even if the id has
    /// not changed. Assigning the current id again therefore retries the customer lookup and sets
    /// DataChanged.
    /// </summary>
    public int DEL_CUS_Id
    {
        get => _model.DEL_CUS_Id;
        set
        {
            if (_model.DEL_CUS_Id != value || Customer == null)
            {
                _model.DEL_CUS_Id = value;
                OnPropertyChanged(nameof(DEL_CUS_Id));
                SetCustomer();
                DataChanged = true;
            }
        }
    }

    public int DEL_REG_Id
    {
        get => _model.DEL_REG_Id;
        set
        {
            if (_model.DEL_REG_Id != value)
            {
                _model.DEL_REG_Id = value;
                OnPropertyChanged(nameof(DEL_REG_Id));
                SetRegion();
                DataChanged = true;
            }
        }
    }

    public int DEL_CNT_Id
    {
        get => _model.DEL_CNT_Id;
        set
        {
            if (_model.DEL_CNT_Id != value)
            {
                _model.DEL_CNT_Id = value;
                OnPropertyChanged(nameof(DEL_CNT_Id));
                SetConsignmentType();
                DataChanged = true;
            }
        }
    }

    public int DEL_ADR_Id_Start
    {
        get => _model.DEL_ADR_Id_Start;
        set
        {
            if (_model.DEL_ADR_Id_Start != value)
            {
                _model.DEL_ADR_Id_Start = value;
                OnPropertyChanged(nameof(DEL_ADR_Id_Start));
                SetStartAddress();
                DataChanged = true;
            }
        }
    }

    public int DEL_ADR_Id_End
    {
        get => _model.DEL_ADR_Id_End;
        set
        {
            if (_model.DEL_ADR_Id_End != value)
            {
                _model.DEL_ADR_Id_End = value;
                OnPropertyChanged(nameof(DEL_ADR_Id_End));
                SetEndAddress();
                DataChanged = true;
            }
        }
    }

    public int DEL_USR_Id_Created
    {
        get => _model.DEL_USR_Id_Created;
        set
        {
            if (_model.DEL_USR_Id_Created != value)
            {
                _model.DEL_USR_Id_Created = value;
                OnPropertyChanged(nameof(DEL_USR_Id_Created));
                SetUserCreated();
                DataChanged = true;
            }
        }
    }

    public int DEL_TRA_Id
    {
        get => _model.DEL_TRA_Id;
        set
        {
            if (_model.DEL_TRA_Id != value)
            {
                _model.DEL_TRA_Id = value;
                OnPropertyChanged(nameof(DEL_TRA_Id));
                SetTrail();
                DataChanged = true;
            }
        }
    }

    public int DEL_QUS_Id
    {
        get => _model.DEL_QUS_Id;
        set
        {
            if (_model.DEL_QUS_Id != value)
            {
                _model.DEL_QUS_Id = value;
                OnPropertyChanged(nameof(DEL_QUS_Id));
                SetQuerySet();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// DEL_DIS_Id has no lookup attached. Changing it only writes the model, notifies and sets
    /// DataChanged.
    /// </summary>
    public int DEL_DIS_Id
    {
        get => _model.DEL_DIS_Id;
        set
        {
            if (_model.DEL_DIS_Id != value)
            {
                _model.DEL_DIS_Id = value;
                OnPropertyChanged(nameof(DEL_DIS_Id));
                DataChanged = true;
            }
        }
    }

    public int DEL_TST_Id
    {
        get => _model.DEL_TST_Id;
        set
        {
            if (_model.DEL_TST_Id != value)
            {
                _model.DEL_TST_Id = value;
                OnPropertyChanged(nameof(DEL_TST_Id));
                SetTripStatus();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// DEL_CreateDate is a plain passthrough with no dependent recalculation.
    /// </summary>
    public DateTime DEL_CreateDate
    {
        get => _model.DEL_CreateDate;
        set
        {
            if (_model.DEL_CreateDate != value)
            {
                _model.DEL_CreateDate = value;
                OnPropertyChanged(nameof(DEL_CreateDate));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// A changed order date first calls OrderDateChanged on every shipment view model and then
    /// recolours DateBackground, which compares the new date with today.
    /// </summary>
    public DateTime DEL_OrderDate
    {
        get => _model.DEL_OrderDate;
        set
        {
            if (_model.DEL_OrderDate != value)
            {
                _model.DEL_OrderDate = value;
                OnPropertyChanged(nameof(DEL_OrderDate));
                UpdateShipmentsDates();
                SetDateBackground();
                DataChanged = true;
            }
        }
    }

    #region Home delivery ReadyForDelivery

    /// <summary>
    /// Acts only for the shipment whose destination is the delivery's end address. On a time
    /// adjustment call, the text is recomputed only if the previous computation ended in the
    /// can-change branch, which sets _recalculateHomeDeliveryReadyForDelivery. Other calls always
    /// recompute.
    /// </summary>
    public void SetHomeDeliveryReadonyForDelivery(ShipmentViewModel shipment, bool timeAdjustment)
    {
        if (shipment.Delivery.DEL_ADR_Id_End != shipment.SHI_ADR_Id_To)
        {
            return;
        }

        if (!timeAdjustment || _recalculateHomeDeliveryReadyForDelivery)
        {
            HomeDeliveryReadyForDelivery = GetHomeDeliveryReadyForDeliveryString(shipment);
        }
    }

    /// <summary>
    /// Picks a status text from the price service type's home delivery setting. No setting gives an
    /// empty string. If the date can neither change nor must change, it returns ready. If it must
    /// change and no selection was made, it returns not ready. Once the deadline has passed, it
    /// returns ready. Otherwise it returns ready with a can-change note.
    /// </summary>
    private string GetHomeDeliveryReadyForDeliveryString(ShipmentViewModel shipment)
    {
        if (shipment == null)
        {
            return "";
        }

        // The flag is cleared here and set again only in the last branch. That limits later time
        // adjustment calls to deliveries that can still change. A null shipment returns earlier
        // and leaves the flag untouched.
        _recalculateHomeDeliveryReadyForDelivery = false;
        HomeDeliverySetting homeDeliverySetting = PriceServiceType?.HomeDeliverySetting;
        if (homeDeliverySetting == null)
        {
            return "";
        }

        if (!homeDeliverySetting.HSE_CanChangeDate && !homeDeliverySetting.HSE_MustChangeDate)
        {
            return TerminologyProvider.GetCommonTerminology(TerminologyProvider.CommonTerminology.ReadyForDelivery);
        }

        if (homeDeliverySetting.HSE_MustChangeDate && !DEL_DateSelectionDone)
        {
            return $"{TerminologyProvider.GetCommonTerminology(TerminologyProvider.CommonTerminology.NotReadyForDelivery)} ({TerminologyProvider.GetTerminology("SWD_TXT_DateSelectionNotDone")})";

        }

        bool intervalPast = false;
        if (homeDeliverySetting.HSE_DeadlineForDateChange.HasValue)
        {
            // The deadline is a time of day added to the date part of the latest delivery time.
            // With a latest delivery at 14:00 and a deadline of 18:00, the cut-off is 18:00 on
            // that day: at 17:59 the date can still change, at 18:01 the delivery counts as ready.
            // Without a deadline, intervalPast stays false.
            intervalPast = Time.Now > shipment.SHI_LatestDeliveryDateTime.Date + homeDeliverySetting.HSE_DeadlineForDateChange.Value.ToTimeSpan();
        }

        if (intervalPast)
        {
            return TerminologyProvider.GetCommonTerminology(TerminologyProvider.CommonTerminology.ReadyForDelivery);
        }

        _recalculateHomeDeliveryReadyForDelivery = true;
        return TerminologyProvider.GetCommonTerminology(TerminologyProvider.CommonTerminology.ReadyForDelivery) + $" ({TerminologyProvider.GetTerminology("SWD_TXT_DateSelectionCanChange")})";
    }
    /// <summary>
    /// Set only by the can-change branch of GetHomeDeliveryReadyForDeliveryString, and read by
    /// SetHomeDeliveryReadonyForDelivery to decide whether a time adjustment needs a recalculation.
    /// </summary>
    bool _recalculateHomeDeliveryReadyForDelivery { get; set; }

    private string _homeDeliveryReadyForDelivery;
    public string HomeDeliveryReadyForDelivery
    {
        get => _homeDeliveryReadyForDelivery;
        set
        {
            if (_homeDeliveryReadyForDelivery != value)
            {
                _homeDeliveryReadyForDelivery = value;
                OnPropertyChanged(nameof(HomeDeliveryReadyForDelivery));
            }
        }
    }
    #endregion

    /// <summary>
    /// True once a date selection message has been sent and no selection is recorded. It is
    /// computed, so the setters of both inputs raise its notification themselves.
    /// </summary>
    public bool DEL_DateSelectionMessageResponseMissing
    {
        get => DEL_DateSelectionMessageSent != null && !DEL_DateSelectionDone;
    }

    public DateTime? DEL_DateSelectionMessageSent
    {
        get => _model.DEL_DateSelectionMessageSent;
        set
        {
            if (_model.DEL_DateSelectionMessageSent != value)
            {
                _model.DEL_DateSelectionMessageSent = value;
                OnPropertyChanged(nameof(DEL_DateSelectionMessageSent));
                OnPropertyChanged(nameof(DEL_DateSelectionMessageResponseMissing));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// The ETA, info and time window timestamps are plain passthroughs. Unlike the date selection
    /// timestamp, they feed no computed property.
    /// </summary>
    public DateTime? DEL_ETAMessageSent
    {
        get => _model.DEL_ETAMessageSent;
        set
        {
            if (_model.DEL_ETAMessageSent != value)
            {
                _model.DEL_ETAMessageSent = value;
                OnPropertyChanged(nameof(DEL_ETAMessageSent));
                DataChanged = true;
            }
        }
    }

    public DateTime? DEL_InfoMessageSent
    {
        get => _model.DEL_InfoMessageSent;
        set
        {
            if (_model.DEL_InfoMessageSent != value)
            {
                _model.DEL_InfoMessageSent = value;
                OnPropertyChanged(nameof(DEL_InfoMessageSent));
                DataChanged = true;
            }
        }
    }

    public DateTime? DEL_TimeWindowMessageSent
    {
        get => _model.DEL_TimeWindowMessageSent;
        set
        {
            if (_model.DEL_TimeWindowMessageSent != value)
            {
                _model.DEL_TimeWindowMessageSent = value;
                OnPropertyChanged(nameof(DEL_TimeWindowMessageSent));
                DataChanged = true;
            }
        }
    }

    public bool DEL_DateSelectionDone
    {
        get => _model.DEL_DateSelectionDone;
        set
        {
            if (_model.DEL_DateSelectionDone != value)
            {
                _model.DEL_DateSelectionDone = value;
                OnPropertyChanged(nameof(DEL_DateSelectionDone));
                OnPropertyChanged(nameof(DEL_DateSelectionMessageResponseMissing));
                DataChanged = true;
            }
        }
    }

    public bool DEL_CombinationOrder
    {
        get => _model.DEL_CombinationOrder;
        set
        {
            if (_model.DEL_CombinationOrder != value)
            {
                _model.DEL_CombinationOrder = value;
                OnPropertyChanged(nameof(DEL_CombinationOrder));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// DEL_Trashed is a plain passthrough. Trashed shipments are tracked separately, in
    /// TrashedShipments and the SHI_Trashed flag on each shipment.
    /// </summary>
    public bool DEL_Trashed
    {
        get => _model.DEL_Trashed;
        set
        {
            if (_model.DEL_Trashed != value)
            {
                _model.DEL_Trashed = value;
                OnPropertyChanged(nameof(DEL_Trashed));
                DataChanged = true;
            }
        }
    }

    public bool DEL_Missed
    {
        get => _model.DEL_Missed;
        set
        {
            if (_model.DEL_Missed != value)
            {
                _model.DEL_Missed = value;
                OnPropertyChanged(nameof(DEL_Missed));
                DataChanged = true;
            }
        }
    }

    public bool DEL_ValidOrder
    {
        get => _model.DEL_ValidOrder;
        set
        {
            if (_model.DEL_ValidOrder != value)
            {
                _model.DEL_ValidOrder = value;
                OnPropertyChanged(nameof(DEL_ValidOrder));
                DataChanged = true;
            }
        }
    }

    public bool DEL_ScheduledTemplate
    {
        get => _model.DEL_ScheduledTemplate;
        set
        {
            if (_model.DEL_ScheduledTemplate != value)
            {
                _model.DEL_ScheduledTemplate = value;
                OnPropertyChanged(nameof(DEL_ScheduledTemplate));
                DataChanged = true;
            }
        }
    }
    /// <summary>
    /// Plain string passthrough. Strings compare by value with !=, so assigning an equal string
    /// raises no notification.
    /// </summary>
    public string DEL_ProjectNumber
    {
        get => _model.DEL_ProjectNumber;
        set
        {
            if (_model.DEL_ProjectNumber != value)
            {
                _model.DEL_ProjectNumber = value;
                OnPropertyChanged(nameof(DEL_ProjectNumber));
                DataChanged = true;
            }
        }
    }

    public string DEL_GoodsType
    {
        get => _model.DEL_GoodsType;
        set
        {
            if (_model.DEL_GoodsType != value)
            {
                _model.DEL_GoodsType = value;
                OnPropertyChanged(nameof(DEL_GoodsType));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Each of the four message text setters rebuilds MessagesCodes after writing the model.
    /// HasDEL_Text and HasAnyMessage are computed on read and get no notification here.
    /// </summary>
    public string DEL_Text
    {
        get => _model.DEL_Text;
        set
        {
            if (_model.DEL_Text != value)
            {
                _model.DEL_Text = value;
                OnPropertyChanged(nameof(DEL_Text));
                SetMessagesCodes();
                DataChanged = true;
            }
        }
    }

    public string DEL_ExtraText
    {
        get => _model.DEL_ExtraText;
        set
        {
            if (_model.DEL_ExtraText != value)
            {
                _model.DEL_ExtraText = value;
                OnPropertyChanged(nameof(DEL_ExtraText));
                SetMessagesCodes();
                DataChanged = true;
            }
        }
    }

    public string DEL_SenderInstruction
    {
        get => _model.DEL_SenderInstruction;
        set
        {
            if (_model.DEL_SenderInstruction != value)
            {
                _model.DEL_SenderInstruction = value;
                OnPropertyChanged(nameof(DEL_SenderInstruction));
                SetMessagesCodes();
                DataChanged = true;
            }
        }
    }

    public string DEL_ExternalMessage
    {
        get => _model.DEL_ExternalMessage;
        set
        {
            if (_model.DEL_ExternalMessage != value)
            {
                _model.DEL_ExternalMessage = value;
                OnPropertyChanged(nameof(DEL_ExternalMessage));
                SetMessagesCodes();
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// The entered measurements are copied as they are in UpdateData(Delivery), while their
    /// calculated counterparts go through NullIfZero first.
    /// </summary>
    public decimal? DEL_Volume
    {
        get => _model.DEL_Volume;
        set
        {
            if (_model.DEL_Volume != value)
            {
                _model.DEL_Volume = value;
                OnPropertyChanged(nameof(DEL_Volume));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_Area
    {
        get => _model.DEL_Area;
        set
        {
            if (_model.DEL_Area != value)
            {
                _model.DEL_Area = value;
                OnPropertyChanged(nameof(DEL_Area));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_LoadMeter
    {
        get => _model.DEL_LoadMeter;
        set
        {
            if (_model.DEL_LoadMeter != value)
            {
                _model.DEL_LoadMeter = value;
                OnPropertyChanged(nameof(DEL_LoadMeter));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_Weight
    {
        get => _model.DEL_Weight;
        set
        {
            if (_model.DEL_Weight != value)
            {
                _model.DEL_Weight = value;
                OnPropertyChanged(nameof(DEL_Weight));
                DataChanged = true;
            }
        }
    }

    public int? DEL_Packages
    {
        get => _model.DEL_Packages;
        set
        {
            if (_model.DEL_Packages != value)
            {
                _model.DEL_Packages = value;
                OnPropertyChanged(nameof(DEL_Packages));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// UpdateData(Delivery) passes the incoming value through NullIfZero before it reaches this
    /// setter. The setter itself stores whatever it is given.
    /// </summary>
    public decimal? DEL_CalculatedVolume
    {
        get => _model.DEL_CalculatedVolume;
        set
        {
            if (_model.DEL_CalculatedVolume != value)
            {
                _model.DEL_CalculatedVolume = value;
                OnPropertyChanged(nameof(DEL_CalculatedVolume));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedArea
    {
        get => _model.DEL_CalculatedArea;
        set
        {
            if (_model.DEL_CalculatedArea != value)
            {
                _model.DEL_CalculatedArea = value;
                OnPropertyChanged(nameof(DEL_CalculatedArea));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedLoadMeter
    {
        get => _model.DEL_CalculatedLoadMeter;
        set
        {
            if (_model.DEL_CalculatedLoadMeter != value)
            {
                _model.DEL_CalculatedLoadMeter = value;
                OnPropertyChanged(nameof(DEL_CalculatedLoadMeter));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedWeight
    {
        get => _model.DEL_CalculatedWeight;
        set
        {
            if (_model.DEL_CalculatedWeight != value)
            {
                _model.DEL_CalculatedWeight = value;
                OnPropertyChanged(nameof(DEL_CalculatedWeight));
                DataChanged = true;
            }
        }
    }

    public int? DEL_CalculatedPackages
    {
        get => _model.DEL_CalculatedPackages;
        set
        {
            if (_model.DEL_CalculatedPackages != value)
            {
                _model.DEL_CalculatedPackages = value;
                OnPropertyChanged(nameof(DEL_CalculatedPackages));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_PricingWeight
    {
        get => _model.DEL_PricingWeight;
        set
        {
            if (_model.DEL_PricingWeight != value)
            {
                _model.DEL_PricingWeight = value;
                OnPropertyChanged(nameof(DEL_PricingWeight));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// A change also rebuilds TimeHoursAndMinutes. SetTimeHoursAndMinutes skips null and zero
    /// values, so clearing the minutes leaves the earlier text in place.
    /// </summary>
    public decimal? DEL_TimeMinutes
    {
        get => _model.DEL_TimeMinutes;
        set
        {
            if (_model.DEL_TimeMinutes != value)
            {
                _model.DEL_TimeMinutes = value;
                OnPropertyChanged(nameof(DEL_TimeMinutes));
                SetTimeHoursAndMinutes();
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedTimeMinutes
    {
        get => _model.DEL_CalculatedTimeMinutes;
        set
        {
            if (_model.DEL_CalculatedTimeMinutes != value)
            {
                _model.DEL_CalculatedTimeMinutes = value;
                OnPropertyChanged(nameof(DEL_CalculatedTimeMinutes));
                SetCalculatedTimeHoursAndMinutes();
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_DistanceKM
    {
        get => _model.DEL_DistanceKM;
        set
        {
            if (_model.DEL_DistanceKM != value)
            {
                _model.DEL_DistanceKM = value;
                OnPropertyChanged(nameof(DEL_DistanceKM));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Unlike the calculated volume, weight and time, the calculated distance and driving time are
    /// copied by UpdateData(Delivery) without NullIfZero.
    /// </summary>
    public decimal? DEL_CalculatedDistanceKM
    {
        get => _model.DEL_CalculatedDistanceKM;
        set
        {
            if (_model.DEL_CalculatedDistanceKM != value)
            {
                _model.DEL_CalculatedDistanceKM = value;
                OnPropertyChanged(nameof(DEL_CalculatedDistanceKM));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_DrivingTimeMinutes
    {
        get => _model.DEL_DrivingTimeMinutes;
        set
        {
            if (_model.DEL_DrivingTimeMinutes != value)
            {
                _model.DEL_DrivingTimeMinutes = value;
                OnPropertyChanged(nameof(DEL_DrivingTimeMinutes));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedDrivingTimeMinutes
    {
        get => _model.DEL_CalculatedDrivingTimeMinutes;
        set
        {
            if (_model.DEL_CalculatedDrivingTimeMinutes != value)
            {
                _model.DEL_CalculatedDrivingTimeMinutes = value;
                OnPropertyChanged(nameof(DEL_CalculatedDrivingTimeMinutes));
                DataChanged = true;
            }
        }
    }

    public string DEL_FreightBill
    {
        get => _model.DEL_FreightBill;
        set
        {
            if (_model.DEL_FreightBill != value)
            {
                _model.DEL_FreightBill = value;
                OnPropertyChanged(nameof(DEL_FreightBill));
                DataChanged = true;
            }
        }
    }

    public string DEL_SenderReference
    {
        get => _model.DEL_SenderReference;
        set
        {
            if (_model.DEL_SenderReference != value)
            {
                _model.DEL_SenderReference = value;
                OnPropertyChanged(nameof(DEL_SenderReference));
                DataChanged = true;
            }
        }
    }

    public string DEL_ReceiverReference
    {
        get => _model.DEL_ReceiverReference;
        set
        {
            if (_model.DEL_ReceiverReference != value)
            {
                _model.DEL_ReceiverReference = value;
                OnPropertyChanged(nameof(DEL_ReceiverReference));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// The five extra dimensions are plain decimal passthroughs. Their calculated variants below
    /// get NullIfZero on load and on update.
    /// </summary>
    public decimal? DEL_ExtraDimension1
    {
        get => _model.DEL_ExtraDimension1;
        set
        {
            if (_model.DEL_ExtraDimension1 != value)
            {
                _model.DEL_ExtraDimension1 = value;
                OnPropertyChanged(nameof(DEL_ExtraDimension1));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_ExtraDimension2
    {
        get => _model.DEL_ExtraDimension2;
        set
        {
            if (_model.DEL_ExtraDimension2 != value)
            {
                _model.DEL_ExtraDimension2 = value;
                OnPropertyChanged(nameof(DEL_ExtraDimension2));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_ExtraDimension3
    {
        get => _model.DEL_ExtraDimension3;
        set
        {
            if (_model.DEL_ExtraDimension3 != value)
            {
                _model.DEL_ExtraDimension3 = value;
                OnPropertyChanged(nameof(DEL_ExtraDimension3));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_ExtraDimension4
    {
        get => _model.DEL_ExtraDimension4;
        set
        {
            if (_model.DEL_ExtraDimension4 != value)
            {
                _model.DEL_ExtraDimension4 = value;
                OnPropertyChanged(nameof(DEL_ExtraDimension4));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_ExtraDimension5
    {
        get => _model.DEL_ExtraDimension5;
        set
        {
            if (_model.DEL_ExtraDimension5 != value)
            {
                _model.DEL_ExtraDimension5 = value;
                OnPropertyChanged(nameof(DEL_ExtraDimension5));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedExtraDimension1
    {
        get => _model.DEL_CalculatedExtraDimension1;
        set
        {
            if (_model.DEL_CalculatedExtraDimension1 != value)
            {
                _model.DEL_CalculatedExtraDimension1 = value;
                OnPropertyChanged(nameof(DEL_CalculatedExtraDimension1));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedExtraDimension2
    {
        get => _model.DEL_CalculatedExtraDimension2;
        set
        {
            if (_model.DEL_CalculatedExtraDimension2 != value)
            {
                _model.DEL_CalculatedExtraDimension2 = value;
                OnPropertyChanged(nameof(DEL_CalculatedExtraDimension2));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedExtraDimension3
    {
        get => _model.DEL_CalculatedExtraDimension3;
        set
        {
            if (_model.DEL_CalculatedExtraDimension3 != value)
            {
                _model.DEL_CalculatedExtraDimension3 = value;
                OnPropertyChanged(nameof(DEL_CalculatedExtraDimension3));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedExtraDimension4
    {
        get => _model.DEL_CalculatedExtraDimension4;
        set
        {
            if (_model.DEL_CalculatedExtraDimension4 != value)
            {
                _model.DEL_CalculatedExtraDimension4 = value;
                OnPropertyChanged(nameof(DEL_CalculatedExtraDimension4));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_CalculatedExtraDimension5
    {
        get => _model.DEL_CalculatedExtraDimension5;
        set
        {
            if (_model.DEL_CalculatedExtraDimension5 != value)
            {
                _model.DEL_CalculatedExtraDimension5 = value;
                OnPropertyChanged(nameof(DEL_CalculatedExtraDimension5));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// The five extra ids, the external id and the guid are plain string passthroughs with no
    /// lookups.
    /// </summary>
    public string DEL_ExtraId1
    {
        get => _model.DEL_ExtraId1;
        set
        {
            if (_model.DEL_ExtraId1 != value)
            {
                _model.DEL_ExtraId1 = value;
                OnPropertyChanged(nameof(DEL_ExtraId1));
                DataChanged = true;
            }
        }
    }

    public string DEL_ExtraId2
    {
        get => _model.DEL_ExtraId2;
        set
        {
            if (_model.DEL_ExtraId2 != value)
            {
                _model.DEL_ExtraId2 = value;
                OnPropertyChanged(nameof(DEL_ExtraId2));
                DataChanged = true;
            }
        }
    }

    public string DEL_ExtraId3
    {
        get => _model.DEL_ExtraId3;
        set
        {
            if (_model.DEL_ExtraId3 != value)
            {
                _model.DEL_ExtraId3 = value;
                OnPropertyChanged(nameof(DEL_ExtraId3));
                DataChanged = true;
            }
        }
    }

    public string DEL_ExtraId4
    {
        get => _model.DEL_ExtraId4;
        set
        {
            if (_model.DEL_ExtraId4 != value)
            {
                _model.DEL_ExtraId4 = value;
                OnPropertyChanged(nameof(DEL_ExtraId4));
                DataChanged = true;
            }
        }
    }

    public string DEL_ExtraId5
    {
        get => _model.DEL_ExtraId5;
        set
        {
            if (_model.DEL_ExtraId5 != value)
            {
                _model.DEL_ExtraId5 = value;
                OnPropertyChanged(nameof(DEL_ExtraId5));
                DataChanged = true;
            }
        }
    }

    public string DEL_ExternalId
    {
        get => _model.DEL_ExternalId;
        set
        {
            if (_model.DEL_ExternalId != value)
            {
                _model.DEL_ExternalId = value;
                OnPropertyChanged(nameof(DEL_ExternalId));
                DataChanged = true;
            }
        }
    }

    public string DEL_Guid
    {
        get => _model.DEL_Guid;
        set
        {
            if (_model.DEL_Guid != value)
            {
                _model.DEL_Guid = value;
                OnPropertyChanged(nameof(DEL_Guid));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Unlike most id properties, DEL_POT_Id and DEL_TFR_Id resolve no cached object when they
    /// change.
    /// </summary>
    public int DEL_POT_Id
    {
        get => _model.DEL_POT_Id;
        set
        {
            if (_model.DEL_POT_Id != value)
            {
                _model.DEL_POT_Id = value;
                OnPropertyChanged(nameof(DEL_POT_Id));
                DataChanged = true;
            }
        }
    }

    public int DEL_TFR_Id
    {
        get => _model.DEL_TFR_Id;
        set
        {
            if (_model.DEL_TFR_Id != value)
            {
                _model.DEL_TFR_Id = value;
                OnPropertyChanged(nameof(DEL_TFR_Id));
                DataChanged = true;
            }
        }
    }

    public string DEL_TimeFailureComment
    {
        get => _model.DEL_TimeFailureComment;
        set
        {
            if (_model.DEL_TimeFailureComment != value)
            {
                _model.DEL_TimeFailureComment = value;
                OnPropertyChanged(nameof(DEL_TimeFailureComment));
                DataChanged = true;
            }
        }
    }

    public bool DEL_AllowDeliveryNotHome
    {
        get => _model.DEL_AllowDeliveryNotHome;
        set
        {
            if (_model.DEL_AllowDeliveryNotHome != value)
            {
                _model.DEL_AllowDeliveryNotHome = value;
                OnPropertyChanged(nameof(DEL_AllowDeliveryNotHome));
                DataChanged = true;
            }
        }
    }

    #region Customer
    /// <summary>
    /// UpdateData(Delivery) copies CPR_Name, CRE_Name, CRE_Phone and CRE_MobilePhone from the
    /// incoming model. CPR_Code and CPR_Descr change only through their own setters.
    /// </summary>
    public string CPR_Name
    {
        get => _model.CPR_Name;
        set
        {
            if (_model.CPR_Name != value)
            {
                _model.CPR_Name = value;
                OnPropertyChanged(nameof(CPR_Name));
                DataChanged = true;
            }
        }
    }

    public string CPR_Code
    {
        get => _model.CPR_Code;
        set
        {
            if (_model.CPR_Code != value)
            {
                _model.CPR_Code = value;
                OnPropertyChanged(nameof(CPR_Code));
                DataChanged = true;
            }
        }
    }

    public string CPR_Descr
    {
        get => _model.CPR_Descr;
        set
        {
            if (_model.CPR_Descr != value)
            {
                _model.CPR_Descr = value;
                OnPropertyChanged(nameof(CPR_Descr));
                DataChanged = true;
            }
        }
    }

    public string CRE_Name
    {
        get => _model.CRE_Name;
        set
        {
            if (_model.CRE_Name != value)
            {
                _model.CRE_Name = value;
                OnPropertyChanged(nameof(CRE_Name));
                DataChanged = true;
            }
        }
    }

    public string CRE_Phone
    {
        get => _model.CRE_Phone;
        set
        {
            if (_model.CRE_Phone != value)
            {
                _model.CRE_Phone = value;
                OnPropertyChanged(nameof(CRE_Phone));
                DataChanged = true;
            }
        }
    }

    public string CRE_MobilePhone
    {
        get => _model.CRE_MobilePhone;
        set
        {
            if (_model.CRE_MobilePhone != value)
            {
                _model.CRE_MobilePhone = value;
                OnPropertyChanged(nameof(CRE_MobilePhone));
                DataChanged = true;
            }
        }
    }
    #endregion

    /// <summary>
    /// DEL_DispatchRevoked also controls GetResourceInformation, which returns an empty dictionary
    /// while it is true.
    /// </summary>
    public bool DEL_Dispatch
    {
        get => _model.DEL_Dispatch;
        set
        {
            if (_model.DEL_Dispatch != value)
            {
                _model.DEL_Dispatch = value;
                OnPropertyChanged(nameof(DEL_Dispatch));
                DataChanged = true;
            }
        }
    }

    public bool DEL_DispatchRevoked
    {
        get => _model.DEL_DispatchRevoked;
        set
        {
            if (_model.DEL_DispatchRevoked != value)
            {
                _model.DEL_DispatchRevoked = value;
                OnPropertyChanged(nameof(DEL_DispatchRevoked));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// UpdateData(Delivery) moves this forward only when the incoming value is later, and it does
    /// so before the update counter check, so even a stale update can advance it.
    /// </summary>
    public DateTime DEL_Changed
    {
        get => _model.DEL_Changed;
        set
        {
            if (_model.DEL_Changed != value)
            {
                _model.DEL_Changed = value;
                OnPropertyChanged(nameof(DEL_Changed));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// A byte counter. Whether an incoming value is newer is decided by
    /// DispatchViewModel.FirstLaterThanSecond, not by a plain greater-than comparison, and that
    /// decision controls whether UpdateData(Delivery) copies fields.
    /// </summary>
    public byte DEL_DeliveryUpdateCounter
    {
        get => _model.DEL_DeliveryUpdateCounter;
        set
        {
            if (_model.DEL_DeliveryUpdateCounter != value)
            {
                _model.DEL_DeliveryUpdateCounter = value;
                OnPropertyChanged(nameof(DEL_DeliveryUpdateCounter));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Gates SetScanningStubData in the same way that DEL_DeliveryUpdateCounter gates the field
    /// copy.
    /// </summary>
    public byte DEL_ScanningStubsUpdateCounter
    {
        get => _model.DEL_ScanningStubsUpdateCounter;
        set
        {
            if (_model.DEL_ScanningStubsUpdateCounter != value)
            {
                _model.DEL_ScanningStubsUpdateCounter = value;
                OnPropertyChanged(nameof(DEL_ScanningStubsUpdateCounter));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Package view models, reconciled by PAC_Id in UpdatePackagesViewModels. SetPackageData reads
    /// Packages.Count, so the reconcile must run first for the count to match the model.
    /// </summary>
    public List<PackageViewModel> Packages { 
        get => _packages; 
        set { 
            if (this._packages != value) {
                _packages = value;
                OnPropertyChanged(nameof(Packages)); 
            }
        }
    }

    public List<PackageViewModel> DeletedPackages { 
        get => _deletedPackages; 
        set { 
            if (this._deletedPackages != value) { 
                _deletedPackages = value; 
                OnPropertyChanged(nameof(DeletedPackages)); 
            }
        }
    }

    public List<PriceItemViewModel> PriceItems {
        get => _priceItems;
        set {
            if (this._priceItems != value) {
                _priceItems = value;
                OnPropertyChanged(nameof(PriceItems));
            }
        }
    }

    public List<PriceItemViewModel> DeletedPriceItems {
        get => _deletedPriceItems;
        set {
            if (this._deletedPriceItems != value) {
                _deletedPriceItems = value;
                OnPropertyChanged(nameof(DeletedPriceItems));
            }
        }
    }

    public List<ProofOfDeliveryViewModel> ProofOfDeliveries {
        get => _proofOfDeliveries;
        set {
            if (this._proofOfDeliveries != value) {
                _proofOfDeliveries = value;
                OnPropertyChanged(nameof(ProofOfDeliveries));
            }
        }
    }

    public List<ProofOfDeliveryViewModel> DeletedProofOfDeliveries {
        get => _deletedProofOfDeliveries;
        set {
            if (this._deletedProofOfDeliveries != value) {
                _deletedProofOfDeliveries = value;
                OnPropertyChanged(nameof(DeletedProofOfDeliveries));
            }
        }
    }

    public List<PriceAddServiceViewModel> PriceAddServices {
        get => _priceAddServices;
        set {
            if (this._priceAddServices != value) {
                _priceAddServices = value;
                OnPropertyChanged(nameof(PriceAddServices));
            }
        }
    }

    public List<PriceAddServiceViewModel> DeletedPriceAddServices {
        get => _deletedPriceAddServices;
        set {
            if (this._deletedPriceAddServices != value) {
                _deletedPriceAddServices = value;
                OnPropertyChanged(nameof(DeletedPriceAddServices));
            }
        }
    }

    public List<DeliveryQueryViewModel> DeliveryQueries {
        get => _deliveryQueries;
        set {
            if (this._deliveryQueries != value) {
                _deliveryQueries = value;
                OnPropertyChanged(nameof(DeliveryQueries));
            }
        }
    }

    public List<DeliveryQueryViewModel> DeletedDeliveryQueries {
        get => _deletedDeliveryQueries;
        set {
            if (this._deletedDeliveryQueries != value) {
                _deletedDeliveryQueries = value;
                OnPropertyChanged(nameof(DeletedDeliveryQueries));
            }
        }
    }

    public List<DamageViewModel> Damages {
        get => _damages;
        set {
            if (this._damages != value) {
                _damages = value;
                OnPropertyChanged(nameof(Damages));
            }
        }
    }

    public List<DamageViewModel> DeletedDamages {
        get => _deletedDamages;
        set {
            if (this._deletedDamages != value) {
                _deletedDamages = value;
                OnPropertyChanged(nameof(DeletedDamages));
            }
        }
    }

    public List<AttachmentViewModel> Attachments {
        get => _attachments;
        set {
            if (this._attachments != value) {
                _attachments = value;
                OnPropertyChanged(nameof(Attachments));
            }
        }
    }

    public List<AttachmentViewModel> DeletedAttachments {
        get => _deletedAttachments;
        set {
            if (this._deletedAttachments != value) {
                _deletedAttachments = value;
                OnPropertyChanged(nameof(DeletedAttachments));
            }
        }
    }

    public List<ContainerItemViewModel> ContainerItemViewModels {
        get => _containerItems;
        set {
            if (this._containerItems != value) {
                _containerItems = value;
                OnPropertyChanged(nameof(ContainerItemViewModels));
            }
        }
    }

    public List<ContainerItemViewModel> DeletedContainerItemViewModels {
        get => _deletedContainerItems;
        set {
            if (this._deletedContainerItems != value) {
                _deletedContainerItems = value;
                OnPropertyChanged(nameof(DeletedContainerItemViewModels));
            }
        }
    }
    /// <summary>
    /// The raw model list, unlike ContainerItemViewModels. SetContainer and SetContainerSummary
    /// read the model list directly.
    /// </summary>
    public List<ContainerItem> ContainerItems => _model.ContainerItems;
    
    public List<LooseItemViewModel> LooseItemViewModels {
        get => _looseItems;
        set {
            if (this._looseItems != value) {
                _looseItems = value;
                OnPropertyChanged(nameof(LooseItemViewModels));
            }
        }
    }

    public List<LooseItemViewModel> DeletedLooseItemViewModels {
        get => _deletedLooseItems;
        set {
            if (this._deletedLooseItems != value) {
                _deletedLooseItems = value;
                OnPropertyChanged(nameof(DeletedLooseItemViewModels));
            }
        }
    }
    public List<LockViewModel> LockViewModels {
        get => _locks;
        set {
            if (this._locks != value) {
                _locks = value;
                OnPropertyChanged(nameof(LockViewModels));
            }
        }
    }

    public List<LockViewModel> DeletedLockViewModels {
        get => _deletedlocks;
        set {
            if (this._deletedlocks != value) {
                _deletedlocks = value;
                OnPropertyChanged(nameof(DeletedLockViewModels));
            }
        }
    }

    /// <summary>
    /// Not stored in the model and does not set DataChanged. SetContainer derives it from the
    /// container items each time it runs.
    /// </summary>
    private int _CON_Id;
    public int CON_Id {
        get => _CON_Id;
        set {
            if (_CON_Id != value) {
                _CON_Id = value;
                OnPropertyChanged(nameof(CON_Id));
            }
        }
    }

    /// <summary>
    /// Takes the container id of the first container item and returns at once. With items for
    /// containers 5 and 7, the result is 5, and with no items it is 0. There is no try block here,
    /// unlike the other Set methods.
    /// </summary>
    private void SetContainer() {
        foreach (ContainerItem containerItem in _model.ContainerItems) {
            CON_Id = containerItem.COI_CON_Id;
            return;
        }
        CON_Id = 0;
    }

    private string _containerSummary;
    public string ContainerSummary {
        get => _containerSummary;
        set {
            if (_containerSummary != value) {
                _containerSummary = value;
                OnPropertyChanged(nameof(ContainerSummary));
            }
        }
    }

    /// <summary>
    /// Joins container names with a comma and space. The separator is written before the lookup, so
    /// an item whose container is not in the cache still produces a separator: items A, unknown, C
    /// give "A, , C".
    /// </summary>
    private void SetContainerSummary() {
        try {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            bool firstContainer = true;
            foreach (ContainerItem containerItem in _model.ContainerItems) {
                if (!firstContainer) {
                    stringBuilder.Append(", ");
                }

                firstContainer = false;
                Container container = _cache.Containers.GetSingle(containerItem.OFF_Id, containerItem.COI_CON_Id);
                if (container != null) {
                    stringBuilder.Append(container.CON_Name);
                }
            }
            ContainerSummary = stringBuilder.ToString();
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    #region Price items

    private string _priceItemSummary;
    public string PriceItemSummary {
        get => _priceItemSummary;
        set {
            if (_priceItemSummary != value) {
                _priceItemSummary = value;
                OnPropertyChanged(nameof(PriceItemSummary));
            }
        }
    }

    private int? _priceItemCount;
    public int? PriceItemCount
    {
        get => _priceItemCount;
        set
        {
            if (_priceItemCount != value)
            {
                _priceItemCount = value;
                OnPropertyChanged(nameof(PriceItemCount));
            }
        }
    }

    /// <summary>
    /// The summary always joins every price item description. The count is shown only when prices
    /// are visible and at least one item exists, otherwise it is null. With three items and
    /// ShowPrices false, the summary holds three descriptions and the count stays null.
    /// </summary>
    private void SetPriceItemsData() {
        try {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            bool firstContainer = true;
            foreach (PriceItem priceItem in _model.PriceItems) {
                if (!firstContainer) {
                    stringBuilder.Append(", ");
                }

                firstContainer = false;
                stringBuilder.Append(priceItem.PIT_Descr);
            }
            if (ShowPrices && _model.PriceItems.Count > 0)
            {
                PriceItemCount = _model.PriceItems.Count;
            } else
            {
                PriceItemCount = null;
            }
            PriceItemSummary = stringBuilder.ToString();
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }
    #endregion

    #region Delivery Options

    private string _deliveryOptionSummary;
    public string DeliveryOptionSummary
    {
        get => _deliveryOptionSummary;
        set
        {
            if (_deliveryOptionSummary != value)
            {
                _deliveryOptionSummary = value;
                OnPropertyChanged(nameof(DeliveryOptionSummary));
            }
        }
    }

    private string _deliveryOptionNameSummary;
    public string DeliveryOptionNameSummary
    {
        get => _deliveryOptionNameSummary;
        set
        {
            if (_deliveryOptionNameSummary != value)
            {
                _deliveryOptionNameSummary = value;
                OnPropertyChanged(nameof(DeliveryOptionNameSummary));
            }
        }
    }

    private string _deliveryOptionRouteOptimizationCodes;
    public string DeliveryOptionRouteOptimizationCodes
    {
        get => _deliveryOptionRouteOptimizationCodes;
        set
        {
            if (_deliveryOptionRouteOptimizationCodes != value)
            {
                _deliveryOptionRouteOptimizationCodes = value;
                OnPropertyChanged(nameof(DeliveryOptionRouteOptimizationCodes));
            }
        }
    }

    private string _deliveryOptionRouteOptimizationNames;
    public string DeliveryOptionRouteOptimizationNames
    {
        get => _deliveryOptionRouteOptimizationNames;
        set
        {
            if (_deliveryOptionRouteOptimizationNames != value)
            {
                _deliveryOptionRouteOptimizationNames = value;
                OnPropertyChanged(nameof(DeliveryOptionRouteOptimizationNames));
            }
        }
    }

    /// <summary>
    /// Uses the uppercase Code of each ordered option marked for route optimization, joined by a
    /// comma and space. Any exception is logged and gives an empty string.
    /// </summary>
    public string GetRouteOptimizationOptionCodes()
    {
        try
        {
            return string.Join(", ", OrderedDeliveryOptions.Where(deo => deo.DEO_AvailableForRouteOptimization).Select(d => d.Code.ToUpper()));
        }
        catch (Exception exception)
        {
            _cyritiaLogger.LogError(exception, "");
            return "";
        }
    }

    /// <summary>
    /// Builds four comma-joined strings in one pass over the ordered options. DEO_Code and DEO_Name
    /// are used unchanged for every option, while only options marked for route optimization add
    /// their Code and Name, in upper case, to the last two strings.
    /// </summary>
    private void SetDeliveryOptionsData() {
        try {
            List<string> deliveryOptions = new List<string>();
            List<string> deliveryOptionsNames = new List<string>();
            List<string> deliveryOptionsRouteOptimizationCodes = new List<string>();
            List<string> deliveryOptionsRouteOptimizationNames = new List<string>();
            foreach (DeliveryOption deliveryOption in OrderedDeliveryOptions) {
                deliveryOptions.Add(deliveryOption.DEO_Code);
                deliveryOptionsNames.Add(deliveryOption.DEO_Name);
                if (deliveryOption.DEO_AvailableForRouteOptimization) {
                    deliveryOptionsRouteOptimizationCodes.Add(deliveryOption.Code.ToUpper());
                    deliveryOptionsRouteOptimizationNames.Add(deliveryOption.Name.ToUpper());
                }
            }
            DeliveryOptionSummary = string.Join(", ", deliveryOptions);
            DeliveryOptionNameSummary = string.Join(", ", deliveryOptionsNames);
            DeliveryOptionRouteOptimizationCodes = string.Join(", ", deliveryOptionsRouteOptimizationCodes);
            DeliveryOptionRouteOptimizationNames = string.Join(", ", deliveryOptionsRouteOptimizationNames);
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }
    #endregion Delivery Options

    private string _packageIds;
    public string PackageIds {
        get => _packageIds;
        set {
            if (_packageIds != value) {
                _packageIds = value;
                OnPropertyChanged(nameof(PackageIds));
            }
        }
    }

    private string _packageTypes;
    public string PackageTypes {
        get => _packageTypes;
        set {
            if (_packageTypes != value) {
                _packageTypes = value;
                OnPropertyChanged(nameof(PackageTypes));
            }
        }
    }

    private string _packageGoodsTypes;
    public string PackageGoodsTypes {
        get => _packageGoodsTypes;
        set {
            if (_packageGoodsTypes != value) {
                _packageGoodsTypes = value;
                OnPropertyChanged(nameof(PackageGoodsTypes));
            }
        }
    }

    private string _packageTexts;
    public string PackageTexts {
        get => _packageTexts;
        set {
            if (_packageTexts != value) {
                _packageTexts = value;
                OnPropertyChanged(nameof(PackageTexts));
            }
        }
    }

    /// <summary>
    /// Null stands for zero here. A changed value also recolours the missing package background and
    /// foreground.
    /// </summary>
    private int? _numberOfMissingPackages;
    public int? NumberOfMissingPackages {
        get => _numberOfMissingPackages;
        set {
            if (_numberOfMissingPackages != value) {
                _numberOfMissingPackages = value;
                OnPropertyChanged(nameof(NumberOfMissingPackages));
                SetMissingPackageColors();
            }
        }
    }

    /// <summary>
    /// Null stands for zero, as with NumberOfMissingPackages. A change recolours the unscanned
    /// package colours.
    /// </summary>
    private int? _numberOfUnscannedPackages;
    public int? NumberOfUnscannedPackages {
        get => _numberOfUnscannedPackages;
        set {
            if (_numberOfUnscannedPackages != value) {
                _numberOfUnscannedPackages = value;
                OnPropertyChanged(nameof(NumberOfUnscannedPackages));
                SetNumberOfUnscannedPackageColors();
            }
        }
    }

    private decimal? _maxPackageWidth;
    public decimal? MaxPackageWidth {
        get => _maxPackageWidth;
        set {
            if (_maxPackageWidth != value) {
                _maxPackageWidth = value;
                OnPropertyChanged(nameof(MaxPackageWidth));
            }
        }
    }

    private decimal? _maxPackageHeight;
    public decimal? MaxPackageHeight {
        get => _maxPackageHeight;
        set {
            if (_maxPackageHeight != value) {
                _maxPackageHeight = value;
                OnPropertyChanged(nameof(MaxPackageHeight));
            }
        }
    }

    private decimal? _maxPackageDepth;
    public decimal? MaxPackageDepth {
        get => _maxPackageDepth;
        set {
            if (_maxPackageDepth != value) {
                _maxPackageDepth = value;
                OnPropertyChanged(nameof(MaxPackageDepth));
            }
        }
    }

    /// <summary>
    /// Null means no packages, true means some package is unscanned or no scans exist, false means
    /// all are scanned. It is written only by SetPackageData.
    /// </summary>
    private bool? _areThereAnyPackagesUnscanned;
    /// <summary>
    /// The earliest PAC_MissingSince seen by SetPackageData across calls, since it is only ever
    /// moved earlier. UpdateMissingPackages compares it with the timeout threshold to skip work.
    /// </summary>
    private DateTime? _oldestPAC_MissingSince;

    private string _packagesScanned;
    public string PackagesScanned {
        get => _packagesScanned;
        set {
            if (_packagesScanned != value) {
                _packagesScanned = value;
                OnPropertyChanged(nameof(PackagesScanned));
                SetNumberOfScannedPackageColors();
            }
        }
    }

    /// <summary>
    /// Builds comma-joined package ids, types, goods types and texts, counts packages that are
    /// unscanned and those that are missing, and finds the largest height, depth and width. A
    /// package with a missing time is unscanned, and it is also missing once that time is older
    /// than the office timeout.
    /// </summary>
    public void SetPackageData() {
        try {
            System.Text.StringBuilder stringBuilderPackageIds = new System.Text.StringBuilder();
            System.Text.StringBuilder stringBuilderPackageTypes = new System.Text.StringBuilder();
            System.Text.StringBuilder stringBuilderPackageGoodsTypes = new System.Text.StringBuilder();
            System.Text.StringBuilder stringBuilderPackageTexts = new System.Text.StringBuilder();
            
            int numberOfMissingPackages = 0;
            int numberOfUnscannedPackages = 0;
            // Threshold for "missing". With a 30 minute timeout at 12:00 the threshold is 11:30,
            // so a package missing since 11:00 counts as unscanned and missing, one since 11:45
            // only as unscanned, and one with no missing time as neither. If Office is null, this
            // throws and nothing is updated.
            DateTime dateTime = Time.Now.AddMinutes(-Office.OFF_PackageMissingTimeout);
            bool hasExistingStringInStringBuilder = false;
            decimal? maxPackageHeight = null;
            decimal? maxPackageDepth = null;
            decimal? maxPackageWidth = null;
            foreach (Package package in _model.Packages) {
                // The separator is written before each item except the first, so three packages
                // give "a, b, c". Null fields append nothing, but their separators remain.
                if (hasExistingStringInStringBuilder) {
                    stringBuilderPackageIds.Append(", ");
                    stringBuilderPackageTypes.Append(", ");
                    stringBuilderPackageGoodsTypes.Append(", ");
                    stringBuilderPackageTexts.Append(", ");
                }
                hasExistingStringInStringBuilder = true;
                stringBuilderPackageIds.Append(package.PAC_PackageId);
                stringBuilderPackageTypes.Append(package.PAC_PackageType);
                stringBuilderPackageGoodsTypes.Append(package.PAC_GoodsType);
                stringBuilderPackageTexts.Append(package.PAC_Text);

                if (package.PAC_MissingSince != null) {
                    numberOfUnscannedPackages++;
                    // With a nullable left side, the greater-than test is false while
                    // _oldestPAC_MissingSince is null, and the null check on the right takes the
                    // first value instead.
                    if ((_oldestPAC_MissingSince > package.PAC_MissingSince.Value || _oldestPAC_MissingSince == null))
                    {
                        _oldestPAC_MissingSince = package.PAC_MissingSince;
                    }
                    if (package.PAC_MissingSince.Value < dateTime) {
                        numberOfMissingPackages++;
                    }
                }

                // A lifted comparison with null is false. The null check takes the first package's
                // height even if that height is itself null, and a later non-null height then
                // replaces it. A null height on a later package never lowers the maximum.
                if (package.PAC_Height > maxPackageHeight || maxPackageHeight == null) {
                    maxPackageHeight = package.PAC_Height;
                }

                if (package.PAC_Depth > maxPackageDepth || maxPackageDepth == null) {
                    maxPackageDepth = package.PAC_Depth;
                }

                if (package.PAC_Width > maxPackageWidth || maxPackageWidth == null) {
                    maxPackageWidth = package.PAC_Width;
                }
            }

            PackageIds = stringBuilderPackageIds.ToString();
            PackageTypes = stringBuilderPackageTypes.ToString();
            PackageGoodsTypes = stringBuilderPackageGoodsTypes.ToString();
            PackageTexts = stringBuilderPackageTexts.ToString();
            if (numberOfMissingPackages == 0) {
                NumberOfMissingPackages = null;
            } else {
                NumberOfMissingPackages = numberOfMissingPackages;
            }
            // Packages.Count is the view model count, so UpdatePackagesViewModels must already
            // have run. If packages exist but no package scans do, every package is shown as
            // unscanned: with 3 packages the text is "0 / 3". With scans and 2 unscanned packages,
            // it is "1 / 3".
            if (Packages.Count > 0) {
                if (_model.PackageScans.Count > 0) {
                    // The flag is stored before PackagesScanned is assigned, because that setter
                    // calls SetNumberOfScannedPackageColors, which reads the flag.
                    _areThereAnyPackagesUnscanned = numberOfUnscannedPackages > 0;
                    PackagesScanned = (Packages.Count - numberOfUnscannedPackages).ToString() + " / " + Packages.Count.ToString();
                } else {
                    _areThereAnyPackagesUnscanned = true;
                    PackagesScanned = (0).ToString() + " / " + Packages.Count.ToString();
                }
            } else {
                _areThereAnyPackagesUnscanned = null;
                PackagesScanned = "";
            }

            if (numberOfUnscannedPackages == 0) {
                NumberOfUnscannedPackages = null;
            } else {
                NumberOfUnscannedPackages = numberOfUnscannedPackages;
            }
            MaxPackageHeight = maxPackageHeight;
            MaxPackageDepth = maxPackageDepth;
            MaxPackageWidth = maxPackageWidth;
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    /// <summary>
    /// Recounts missing packages against the current time without rebuilding the other package
    /// summaries. It returns early while the oldest recorded missing time is newer than the
    /// threshold. The count reads the package view models, where a null PAC_MissingSince compares
    /// false and is not counted.
    /// </summary>
    public void UpdateMissingPackages()
    {
        // Check early return if nothing is planned to change
        DateTime missingThreshold = Time.Now.AddMinutes(-Office.OFF_PackageMissingTimeout);
        if (_oldestPAC_MissingSince == null || _oldestPAC_MissingSince > missingThreshold)
        {
            return;
        }

        // With a 30 minute timeout at 12:00, packages missing since 11:10 and 11:20 count, while
        // one missing since 11:40 does not, which gives 2.
        int numberOfMissingPackages = Packages.Count(pac => pac.PAC_MissingSince < missingThreshold);
        if (numberOfMissingPackages > 0)
        {
            NumberOfMissingPackages = numberOfMissingPackages;
        } else
        {
            NumberOfMissingPackages = null;
        }
    }

    private DateTime? _arrivalScanTime;
    public DateTime? ArrivalScanTime {
        get => _arrivalScanTime;
        set {
            if (_arrivalScanTime != value) {
                _arrivalScanTime = value;
                OnPropertyChanged(nameof(ArrivalScanTime));
            }
        }
    }

    private DateTime? _departureScanTime;
    public DateTime? DepartureScanTime {
        get => _departureScanTime;
        set {
            if (_departureScanTime != value) {
                _departureScanTime = value;
                OnPropertyChanged(nameof(DepartureScanTime));
            }
        }
    }

    private DateTime? _lastArrivalScanTime;
    public DateTime? LastArrivalScanTime {
        get => _lastArrivalScanTime;
        set {
            if (_lastArrivalScanTime != value) {
                _lastArrivalScanTime = value;
                OnPropertyChanged(nameof(LastArrivalScanTime));
            }
        }
    }

    private DateTime? _lastDepartureScanTime;
    public DateTime? LastDepartureScanTime { 
        get => _lastDepartureScanTime;
        set {
            if (_lastDepartureScanTime != value) {
                _lastDepartureScanTime = value;
                OnPropertyChanged(nameof(LastDepartureScanTime));
            }
        }
    }

    private DateTime? _lastFloorCheckScanTime;
    public DateTime? LastFloorCheckScanTime {
        get => _lastFloorCheckScanTime;
        set {
            if (_lastFloorCheckScanTime != value) {
                _lastFloorCheckScanTime = value;
                OnPropertyChanged(nameof(LastFloorCheckScanTime));
            }
        }
    }

    private string _lastFloorCheckHubName;
    public string LastFloorCheckHubName {
        get => _lastFloorCheckHubName;
        set {
            if (_lastFloorCheckHubName != value) {
                _lastFloorCheckHubName = value;
                OnPropertyChanged(nameof(LastFloorCheckHubName));
            }
        }
    }

    /// <summary>
    /// Changes only the model package and no view model or count. The new time becomes visible when
    /// UpdatePackagesViewModels and SetPackageData next run, which UpdateData(Delivery) does right
    /// after SetScanningStubData. An unknown PAC_Id is ignored.
    /// </summary>
    internal void UpdatePackageMissingTime(int PAC_Id, DateTime? PAC_MissingSince) {
        Package package = _model.Packages.FirstOrDefault(p => p.PAC_Id == PAC_Id);
        if (package != null) {
            package.PAC_MissingSince = PAC_MissingSince;
        }
    }

    /// <summary>
    /// Merges package scans and freight bill scans into shared earliest and latest times for
    /// arrival and departure, and into a latest floor check time with its hub name. Scans with an
    /// undo time are skipped. The results are assigned only after both loops, so a thrown exception
    /// leaves every property unchanged.
    /// </summary>
    public void SetScanData() {
        try {
            DateTime? arrivalScanTime = null;
            DateTime? departureScanTime = null;
            DateTime? lastArrivalScanTime = null;
            DateTime? lastDepartureScanTime = null;
            DateTime? lastFloorCheckScanTime = null;
            string lastFloorCheckHubName = "";

            foreach (PackageScan packageScan in _model.PackageScans) {
                if (packageScan.PSC_UndoScanTime == null) {
                    if (packageScan.PSC_PSY_Id == (int)PSY_PackageScanType.Arrival) {
                        if (arrivalScanTime == null || packageScan.PSC_ScanTime < arrivalScanTime.Value) {
                            arrivalScanTime = packageScan.PSC_ScanTime;
                        }

                        if (lastArrivalScanTime == null || packageScan.PSC_ScanTime > lastArrivalScanTime.Value) {
                            lastArrivalScanTime = packageScan.PSC_ScanTime;
                        }
                    }

                    if (packageScan.PSC_PSY_Id == (int)PSY_PackageScanType.Departure) {
                        if (departureScanTime == null || packageScan.PSC_ScanTime < departureScanTime.Value) {
                            departureScanTime = packageScan.PSC_ScanTime;
                        }

                        if (lastDepartureScanTime == null || packageScan.PSC_ScanTime > lastDepartureScanTime.Value) {
                            lastDepartureScanTime = packageScan.PSC_ScanTime;
                        }
                    }

                    // Both floor check scan types count. The hub name is replaced only when the
                    // newer scan carries a nonzero hub id, so a later floor check without a hub
                    // keeps the name from an earlier scan.
                    if (packageScan.PSC_PSY_Id == (int)PSY_PackageScanType.FloorCheck || packageScan.PSC_PSY_Id == (int)PSY_PackageScanType.FloorCheckOfConsignment) {
                        if (lastFloorCheckScanTime == null || packageScan.PSC_ScanTime > lastFloorCheckScanTime.Value) {
                            lastFloorCheckScanTime = packageScan.PSC_ScanTime;
                            if (packageScan.PSC_HUB_Id != null && packageScan.PSC_HUB_Id != 0) {
                                lastFloorCheckHubName = _cache.Hubs.GetName(OFF_Id, packageScan.PSC_HUB_Id);
                            }
                        }
                    }
                }
            }

            // Same rules as for the package scans, applied to freight bill scans against the same
            // running values. A freight bill arrival earlier than every package arrival therefore
            // becomes ArrivalScanTime.
            foreach (FreightBillScan freightBillScan in _model.FreightBillScans) {
                if (freightBillScan.FBS_UndoScanTime == null) {
                    if (freightBillScan.FBS_PSY_Id == (int)PSY_PackageScanType.Arrival) {
                        if (arrivalScanTime == null || freightBillScan.FBS_ScanTime < arrivalScanTime.Value) {
                            arrivalScanTime = freightBillScan.FBS_ScanTime;
                        }

                        if (lastArrivalScanTime == null || freightBillScan.FBS_ScanTime > lastArrivalScanTime.Value) {
                            lastArrivalScanTime = freightBillScan.FBS_ScanTime;
                        }
                    }

                    if (freightBillScan.FBS_PSY_Id == (int)PSY_PackageScanType.Departure) {
                        if (departureScanTime == null || freightBillScan.FBS_ScanTime < departureScanTime.Value) {
                            departureScanTime = freightBillScan.FBS_ScanTime;
                        }

                        if (lastDepartureScanTime == null || freightBillScan.FBS_ScanTime > lastDepartureScanTime.Value) {
                            lastDepartureScanTime = freightBillScan.FBS_ScanTime;
                        }
                    }

                    if (freightBillScan.FBS_PSY_Id == (int)PSY_PackageScanType.FloorCheck || freightBillScan.FBS_PSY_Id == (int)PSY_PackageScanType.FloorCheckOfConsignment) {
                        if (lastFloorCheckScanTime == null || freightBillScan.FBS_ScanTime > lastFloorCheckScanTime.Value) {
                            lastFloorCheckScanTime = freightBillScan.FBS_ScanTime;
                            if (freightBillScan.FBS_HUB_Id != null && freightBillScan.FBS_HUB_Id != 0) {
                                lastFloorCheckHubName = _cache.Hubs.GetName(OFF_Id, freightBillScan.FBS_HUB_Id);
                            }
                        }
                    }
                }
            }

            ArrivalScanTime = arrivalScanTime;
            DepartureScanTime = departureScanTime;
            LastArrivalScanTime = lastArrivalScanTime;
            LastDepartureScanTime = lastDepartureScanTime;
            LastFloorCheckScanTime = lastFloorCheckScanTime;
            LastFloorCheckHubName = lastFloorCheckHubName;
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private Color _dateBackground;
    public Color DateBackground {
        get => _dateBackground;
        set {
            if (_dateBackground != value) {
                _dateBackground = value;
                OnPropertyChanged(nameof(DateBackground));
            }
        }
    }
    private void SetDateBackground()
    {
        try
        {
            DateBackground = GetDateColor(DEL_OrderDate, _dispatchViewModel);
        }
        catch (Exception exception)
        {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    /// <summary>
    /// Exactly today gives null, a later value gives the future colour and anything earlier gives
    /// the past colour. The comparison uses the full DateTime against today at midnight, so an
    /// order date of today at 10:00 is treated as a future date.
    /// </summary>
    public static Color GetDateColor(DateTime date, DispatchViewModel dispatchViewModel) {
        if (date == Time.TodayLocalDate.ToDateTimeUnspecified()) {
            return null;
        }

        if (date > Time.TodayLocalDate.ToDateTimeUnspecified()) {
            return DispatchViewModel.FutureDateBackground;
        }

        return DispatchViewModel.PastDateBackground;
    }

    /// <summary>
    /// Called from the DEL_OrderDate setter so each shipment view model can react to the new date.
    /// </summary>
    private void UpdateShipmentsDates()
    {
        foreach (ShipmentViewModel shipmentViewModel in Shipments) {
            shipmentViewModel.OrderDateChanged();
        }
    }

    private string _timeHoursAndMinutes;
    public string TimeHoursAndMinutes {
        get => _timeHoursAndMinutes;
        set {
            if (_timeHoursAndMinutes != value) {
                _timeHoursAndMinutes = value;
                OnPropertyChanged(nameof(TimeHoursAndMinutes));
            }
        }
    }
    /// <summary>
    /// A null or zero time returns without touching TimeHoursAndMinutes, so the string keeps its
    /// previous text. The cast to int drops any fraction: 90.7 minutes is formatted as 90.
    /// </summary>
    private void SetTimeHoursAndMinutes() {
        try {
            if ((DEL_TimeMinutes ?? 0) == 0) {
                return;
            }

            TimeHoursAndMinutes = Util.MinutesToString((int)DEL_TimeMinutes.Value);
        }
        catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private string _calculatedTimeHoursAndMinutes;
    public string CalculatedTimeHoursAndMinutes {
        get => _calculatedTimeHoursAndMinutes;
        set {
            if (_calculatedTimeHoursAndMinutes != value) {
                _calculatedTimeHoursAndMinutes = value;
                OnPropertyChanged(nameof(CalculatedTimeHoursAndMinutes));
            }
        }
    }
    /// <summary>
    /// Same rules as SetTimeHoursAndMinutes, applied to the calculated time. The constructor runs
    /// it after NullIfZero has been applied to the calculated minutes.
    /// </summary>
    private void SetCalculatedTimeHoursAndMinutes() {
        try {
            if ((DEL_CalculatedTimeMinutes ?? 0) == 0) {
                return;
            }

            CalculatedTimeHoursAndMinutes = Util.MinutesToString((int)DEL_CalculatedTimeMinutes.Value);
        }
        catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    private Color _querySetBackground;
    public Color QuerySetBackground {
        get => _querySetBackground;
        set {
            if (_querySetBackground != value) {
                _querySetBackground = value;
                OnPropertyChanged(nameof(QuerySetBackground));
            }
        }
    }
    /// <summary>
    /// Only replies whose query is resolved in the cache and has a boolean answer count. The first
    /// counted reply that is null or false sets the not-OK colour and returns. If every counted
    /// reply is true, the OK colour is set. If no reply counts, the colour is cleared.
    /// </summary>
    private void SetQuerySetBackground() {
        try {
            bool queriesExist = false;
            foreach (QueryReply queryReply in _model.QueryReplies) {
                Query query = _cache.Queries.GetSingle(queryReply.OFF_Id, queryReply.QUR_QUE_Id);
                if (query is not null && query.QUE_BooleanAnswer) {
                    if (queryReply.QUR_BooleanAnswer != null) {
                        if (queryReply.QUR_BooleanAnswer == true) {
                            queriesExist = true;
                            continue;
                        }
                    }
                    QuerySetBackground = DispatchViewModel.QuerySetNotOkBackground;
                    return;
                }
            }
            if (queriesExist) {
                QuerySetBackground = DispatchViewModel.QuerySetOkBackground;
            } else {
                QuerySetBackground = null;
            }
        } catch (Exception exception) {
            _cyritiaLogger.LogError(exception, "");
        }
    }

    /// <summary>
    /// The getter hides the value while ShowPrices is false, but the setter still writes it to the
    /// model. The comparison uses the model value, not the getter result.
    /// </summary>
    public decimal? DEL_Income
    {
        get
        {
            if (!ShowPrices)
            {
                return null;
            }

            return _model.RCU_Income;
        }
        set
        {
            if (_model.RCU_Income != value)
            {
                _model.RCU_Income = value;
                OnPropertyChanged(nameof(DEL_Income));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_IndirectIncome
    {
        get
        {
            if (!ShowPrices)
            {
                return null;
            }

            return _model.RCU_IndirectIncome;
        }
        set
        {
            if (_model.RCU_IndirectIncome != value)
            {
                _model.RCU_IndirectIncome = value;
                OnPropertyChanged(nameof(DEL_IndirectIncome));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_Cost
    {
        get
        {
            if (!ShowPrices)
            {
                return null;
            }

            return _model.RCU_Cost;
        }
        set
        {
            if (_model.RCU_Cost != value)
            {
                _model.RCU_Cost = value;
                OnPropertyChanged(nameof(DEL_Cost));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_IndirectCost
    {
        get
        {
            if (!ShowPrices)
            {
                return null;
            }

            return _model.RCU_IndirectCost;
        }
        set
        {
            if (_model.RCU_IndirectCost != value)
            {
                _model.RCU_IndirectCost = value;
                OnPropertyChanged(nameof(DEL_IndirectCost));
                DataChanged = true;
            }
        }
    }

    public decimal? DEL_ResourceValue
    {
        get
        {
            if (!ShowPrices)
            {
                return null;
            }

            return _model.RCU_ResourceValue;
        }
        set
        {
            if (_model.RCU_ResourceValue != value)
            {
                _model.RCU_ResourceValue = value;
                OnPropertyChanged(nameof(DEL_ResourceValue));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Hidden or missing values count as 0. With income 1000, cost 600, indirect income 200 and
    /// indirect cost 50, Result is 400, IndirectResult 150, TotalIncome 1200, TotalCost 650 and
    /// TotalResult 550. With prices hidden, all five are 0.
    /// </summary>
    public decimal Result => (DEL_Income ?? 0) - (DEL_Cost ?? 0);
    public decimal IndirectResult => (DEL_IndirectIncome ?? 0) - (DEL_IndirectCost ?? 0);
    public decimal TotalIncome => (DEL_Income ?? 0) + (DEL_IndirectIncome ?? 0);
    public decimal TotalCost => (DEL_Cost ?? 0) + (DEL_IndirectCost ?? 0);
    public decimal TotalResult => Result + IndirectResult;

    /// <summary>
    /// Sets both cost fields and then notifies the computed totals that depend on cost. TotalIncome
    /// depends only on income and gets no notification here.
    /// </summary>
    public void UpdateCost(decimal? RCU_Cost, decimal? RCU_IndirectCost)
    {
        DEL_Cost = RCU_Cost;
        DEL_IndirectCost = RCU_IndirectCost;
        OnPropertyChanged(nameof(Result));
        OnPropertyChanged(nameof(IndirectResult));
        OnPropertyChanged(nameof(TotalCost));
        OnPropertyChanged(nameof(TotalResult));
    }

    /// <summary>
    /// Copies a newer server model into this view model. Passing the held model itself is rejected,
    /// because the child lists below are emptied with Clear and refilled with AddRange from the
    /// incoming model, and with the same instance the Clear would empty the source first.
    /// </summary>
    public void UpdateData(Delivery model) {
        if (_model == model)
        {
            throw new ArgumentException("UpdateData - passing model same as _model causes problems with addresses etc.");
        }
        // Moves only forward and runs before the counter check, so it applies in both branches.
        if (model.DEL_Changed > DEL_Changed)
        {
            DEL_Changed = model.DEL_Changed;
        }
        // The full copy runs only when the incoming counter is later. The copy goes through the
        // property setters, so lookups are re-resolved, notifications fire and DataChanged is set
        // for each field that differs.
        if (DispatchViewModel.FirstLaterThanSecond(model.DEL_DeliveryUpdateCounter, DEL_DeliveryUpdateCounter)) {
            DEL_DeliveryUpdateCounter = model.DEL_DeliveryUpdateCounter;
            // OFF_Id is assigned before the other ids, so the lookups triggered by the id setters
            // below already use the new office.
            OFF_Id = model.OFF_Id;
            DEL_Id = model.DEL_Id;
            DEL_DCT_Id = model.DEL_DCT_Id;
            DEL_DEL_Id_Combination = model.DEL_DEL_Id_Combination;
            DEL_STS_Id = model.DEL_STS_Id;
            DEL_PST_Id = model.DEL_PST_Id;
            DEL_PLI_Id = model.DEL_PLI_Id;
            DEL_PVT_Id = model.DEL_PVT_Id;
            DEL_CUS_Id = model.DEL_CUS_Id;
            DEL_REG_Id = model.DEL_REG_Id;
            DEL_CNT_Id = model.DEL_CNT_Id;
            DEL_ADR_Id_Start = model.DEL_ADR_Id_Start;
            DEL_ADR_Id_End = model.DEL_ADR_Id_End;
            DEL_USR_Id_Created = model.DEL_USR_Id_Created;
            DEL_TRA_Id = model.DEL_TRA_Id;
            DEL_POT_Id = model.DEL_POT_Id;
            DEL_TFR_Id = model.DEL_TFR_Id;
            DEL_QUS_Id = model.DEL_QUS_Id;
            DEL_DIS_Id = model.DEL_DIS_Id;
            DEL_TST_Id = model.DEL_TST_Id;
            DEL_CreateDate = model.DEL_CreateDate;
            DEL_OrderDate = model.DEL_OrderDate;
            DEL_DateSelectionMessageSent = model.DEL_DateSelectionMessageSent;
            DEL_ETAMessageSent = model.DEL_ETAMessageSent;
            DEL_InfoMessageSent = model.DEL_InfoMessageSent;
            DEL_TimeWindowMessageSent = model.DEL_TimeWindowMessageSent;
            DEL_DateSelectionDone = model.DEL_DateSelectionDone;
            DEL_CombinationOrder = model.DEL_CombinationOrder;
            DEL_Trashed = model.DEL_Trashed;
            DEL_Missed = model.DEL_Missed;
            DEL_ValidOrder = model.DEL_ValidOrder;
            DEL_ScheduledTemplate = model.DEL_ScheduledTemplate;
            DEL_ProjectNumber = model.DEL_ProjectNumber;
            DEL_GoodsType = model.DEL_GoodsType;
            DEL_Text = model.DEL_Text;
            DEL_ExtraText = model.DEL_ExtraText;
            DEL_SenderInstruction = model.DEL_SenderInstruction;
            DEL_ExternalMessage = model.DEL_ExternalMessage;
            DEL_TimeFailureComment = model.DEL_TimeFailureComment;
            DEL_Volume = model.DEL_Volume;
            DEL_Area = model.DEL_Area;
            DEL_LoadMeter = model.DEL_LoadMeter;
            DEL_Weight = model.DEL_Weight;
            DEL_Packages = model.DEL_Packages;
            // NullIfZero is applied again here, matching the constructor, so the calculated values
            // held in the model follow the same rule after each update.
            DEL_CalculatedVolume = NullIfZero(model.DEL_CalculatedVolume);
            DEL_CalculatedArea = NullIfZero(model.DEL_CalculatedArea);
            DEL_CalculatedLoadMeter = NullIfZero(model.DEL_CalculatedLoadMeter);
            DEL_CalculatedWeight = NullIfZero(model.DEL_CalculatedWeight);
            DEL_CalculatedPackages = NullIfZero(model.DEL_CalculatedPackages);
            DEL_PricingWeight = model.DEL_PricingWeight;
            DEL_TimeMinutes = model.DEL_TimeMinutes;
            DEL_CalculatedTimeMinutes = NullIfZero(model.DEL_CalculatedTimeMinutes);
            DEL_DistanceKM = model.DEL_DistanceKM;
            DEL_CalculatedDistanceKM = model.DEL_CalculatedDistanceKM;
            DEL_DrivingTimeMinutes = model.DEL_DrivingTimeMinutes;
            DEL_CalculatedDrivingTimeMinutes = model.DEL_CalculatedDrivingTimeMinutes;
            DEL_FreightBill = model.DEL_FreightBill;
            DEL_SenderReference = model.DEL_SenderReference;
            DEL_ReceiverReference = model.DEL_ReceiverReference;
            DEL_ExtraDimension1 = model.DEL_ExtraDimension1;
            DEL_ExtraDimension2 = model.DEL_ExtraDimension2;
            DEL_ExtraDimension3 = model.DEL_ExtraDimension3;
            DEL_ExtraDimension4 = model.DEL_ExtraDimension4;
            DEL_ExtraDimension5 = model.DEL_ExtraDimension5;
            DEL_CalculatedExtraDimension1 = NullIfZero(model.DEL_CalculatedExtraDimension1);
            DEL_CalculatedExtraDimension2 = NullIfZero(model.DEL_CalculatedExtraDimension2);
            DEL_CalculatedExtraDimension3 = NullIfZero(model.DEL_CalculatedExtraDimension3);
            DEL_CalculatedExtraDimension4 = NullIfZero(model.DEL_CalculatedExtraDimension4);
            DEL_CalculatedExtraDimension5 = NullIfZero(model.DEL_CalculatedExtraDimension5);
            DEL_ExtraId1 = model.DEL_ExtraId1;
            DEL_ExtraId2 = model.DEL_ExtraId2;
            DEL_ExtraId3 = model.DEL_ExtraId3;
            DEL_ExtraId4 = model.DEL_ExtraId4;
            DEL_ExtraId5 = model.DEL_ExtraId5;
            DEL_ExternalId = model.DEL_ExternalId;
            DEL_Guid = model.DEL_Guid;
            CPR_Name = model.CPR_Name;
            CRE_Name = model.CRE_Name;
            CRE_Phone = model.CRE_Phone;
            CRE_MobilePhone = model.CRE_MobilePhone;
            DEL_Dispatch = model.DEL_Dispatch;
            DEL_DispatchRevoked = model.DEL_DispatchRevoked;
            DEL_Income = model.RCU_Income;
            DEL_IndirectIncome = model.RCU_IndirectIncome;
            DEL_ResourceValue = model.RCU_ResourceValue;
            // Cost goes through UpdateCost instead of the two cost setters so that Result,
            // IndirectResult, TotalCost and TotalResult are notified too.
            UpdateCost(model.RCU_Cost, model.RCU_IndirectCost);
            DEL_AllowDeliveryNotHome = model.DEL_AllowDeliveryNotHome;

            // Clear followed by AddRange keeps the list instances that _model already holds, so
            // code holding a reference to one of these lists sees the new contents.
            _model.Addresses.Clear();
            _model.Addresses.AddRange(model.Addresses);
            _model.Shipments.Clear();
            _model.Shipments.AddRange(model.Shipments);
            _model.DeliveryCapacities.Clear();
            _model.DeliveryCapacities.AddRange(model.DeliveryCapacities);
            _model.DeliveryOptions.Clear();
            _model.DeliveryOptions.AddRange(model.DeliveryOptions);
            _model.Packages.Clear();
            _model.Packages.AddRange(model.Packages);
            _model.PriceItems.Clear();
            // When the incoming list is null, the existing list is still emptied. That differs
            // from the blocks further down, where a null on either side leaves the existing list
            // untouched.
            if (model.PriceItems != null) {
                _model.PriceItems.AddRange(model.PriceItems);
            }

            _model.QueryReplies.Clear();
            if (model.QueryReplies != null)
            {
                _model.QueryReplies.AddRange(model.QueryReplies);
            }
            _model.ProofOfDeliveries.Clear();
            if (model.ProofOfDeliveries != null) {
                _model.ProofOfDeliveries.AddRange(model.ProofOfDeliveries);
            }

            _model.PriceAddServices.Clear();
            if (model.PriceAddServices != null) {
                _model.PriceAddServices.AddRange(model.PriceAddServices);
            }

            _model.DeliveryQueries.Clear();
            if (model.DeliveryQueries != null) {
                _model.DeliveryQueries.AddRange(model.DeliveryQueries);
            }

            _model.Damages.Clear();
            _model.Damages.AddRange(model.Damages);
            if (_model.DeliveryAttachments != null && model.DeliveryAttachments != null) {
                _model.DeliveryAttachments.Clear();
                _model.DeliveryAttachments.AddRange(model.DeliveryAttachments);
            }

            if (_model.ContainerItems != null && model.ContainerItems != null) {
                _model.ContainerItems.Clear();
                _model.ContainerItems.AddRange(model.ContainerItems);
            }

            if (_model.DeliveryLooseItemBalances != null && model.DeliveryLooseItemBalances != null) {
                _model.DeliveryLooseItemBalances.Clear();
                _model.DeliveryLooseItemBalances.AddRange(model.DeliveryLooseItemBalances);
            }

            if (_model.Locks != null && model.Locks != null) {
                _model.Locks.Clear();
                _model.Locks.AddRange(model.Locks);
            }

            if (_model.ConsignmentAddresses != null && model.ConsignmentAddresses != null) {
                _model.ConsignmentAddresses.Clear();
                _model.ConsignmentAddresses.AddRange(model.ConsignmentAddresses);
            }

            _model.DeliveryProducts.Clear();
            if (model.DeliveryProducts != null) {
                _model.DeliveryProducts.AddRange(model.DeliveryProducts);
            }

            // Runs after _model.Addresses has been refilled. Each incoming address updates or adds
            // a view model, and removal of stale ones happens later.
            foreach (Address address in model.Addresses) {
                UpdateOrAddAddress(address);
            }
            // Shipments are only updated or added here. Shipment view models that are missing from
            // the incoming model stay in Shipments.
            foreach (Shipment shipment in model.Shipments) {
                UpdateOrAddShipment(shipment);
            }
            _model.TrashedShipments.Clear();
            if (model.TrashedShipments != null) {
                _model.TrashedShipments.AddRange(model.TrashedShipments);
            }

            // Trashed shipment view models are discarded and rebuilt from the refreshed model list
            // on every full update, without a notification.
            _trashedShipments.Clear();
            foreach (TrashedShipment trashedShipment in _model.TrashedShipments) {
                TrashedShipmentViewModel trashedShipmentViewModel = new TrashedShipmentViewModel(this, trashedShipment);
                TrashedShipments.Add(trashedShipmentViewModel);
            }

            // Reconciles consignment address view models against the list copied just above. The
            // removal of stale addresses follows it.
            UpdateOrAddConsignmentAddress();
            //Remove any addresses that the new model no longer includes
            RemoveAllAddressesBut(model.Addresses);
            // Recomputes CON_Id from the refreshed container items. It returns 0 when none remain.
            SetContainer();

        } else {
            // For a stale or equal counter only the shipments are refreshed. Each matching
            // shipment gets its update, resource suggestion, sorting and estimated times, and cost
            // data. The match uses the incoming model's OFF_Id, and SHI_Changed only moves
            // forward.
            foreach (Shipment shi in model.Shipments) {
                ShipmentViewModel shipmentViewModel = Shipments.FirstOrDefault(ship => ship.OFF_Id == model.OFF_Id && ship.SHI_Id == shi.SHI_Id);
                if (shipmentViewModel != null) {
                    if (shi.SHI_Changed > shipmentViewModel.SHI_Changed)
                    {
                        shipmentViewModel.SHI_Changed = shi.SHI_Changed;
                    }
                    shipmentViewModel.SetShipmentUpdateData(shi, false);
                    shipmentViewModel.SetResourceSuggestionData(shi);
                    shipmentViewModel.SetSortingAndEstimatedTimesUpdateData(shi);
                    shipmentViewModel.SetShipmentCostData(shi, false);
                }
            }
        }

        // Scan data is merged in both branches, under its own counter.
        SetScanningStubData(model);
        
        // Rebuilds the child view models and summaries from the refreshed model, including package
        // missing times changed by SetScanningStubData.
        UpdateData(); 
    }

    /// <summary>
    /// Applies scan data only when the incoming scanning stubs counter is later, and otherwise
    /// returns false with nothing changed. With appendScans, scans are added only when their id is
    /// not already present. Otherwise both scan lists are replaced. Package stubs then update
    /// missing times on the model packages, and the summaries are not rebuilt here.
    /// </summary>
    public bool SetScanningStubData(IDeliveryScanningStubData model, bool appendScans = false) {
        if (!DispatchViewModel.FirstLaterThanSecond(model.DEL_ScanningStubsUpdateCounter, DEL_ScanningStubsUpdateCounter)) {
            return false;
        }

        DEL_ScanningStubsUpdateCounter = model.DEL_ScanningStubsUpdateCounter;
        if (appendScans) {
            if (model.FreightBillScans != null) {
                foreach (FreightBillScan fbs in model.FreightBillScans) {
                    // Counting instead of testing for presence scans the whole list for each
                    // incoming scan, so the cost grows with the product of both list sizes.
                    int count = _model.FreightBillScans.Count(f => f.FBS_Id == fbs.FBS_Id);
                    if (count == 0) {
                        _model.FreightBillScans.Add(fbs);
                    }
                }
            }
            if (model.PackageScans != null) {
                foreach (PackageScan psc in model.PackageScans) {
                    int count = _model.PackageScans.Count(p => p.PSC_Id == psc.PSC_Id);
                    if (count == 0) {
                        _model.PackageScans.Add(psc);
                    }
                }
            }
        } else {
            _model.FreightBillScans.Clear();
            _model.FreightBillScans.AddRange(model.FreightBillScans);
            _model.PackageScans.Clear();
            if (model.PackageScans != null) {
                _model.PackageScans.AddRange(model.PackageScans);
            }
        }
        // Runs in both the append and the replace case. Each stub updates the matching model
        // package through UpdatePackageMissingTime, and stubs with unknown ids are ignored.
        if (model.PackagesStubs != null) {
            foreach (PackageStub pss in model.PackagesStubs) {
                UpdatePackageMissingTime(pss.PAC_Id, pss.PAC_MissingSince);
            }
        }

        return true;
    }

    /// <summary>
    /// Reconciles by PAC_Id. With view models 1 and 2 and model packages 2 and 3, id 2 is updated,
    /// 3 gets a new view model, and 1 moves to DeletedPackages and is revoked. If the model holds
    /// an id twice, the second occurrence is no longer in the dictionary and gets its own new view
    /// model. No notification is raised.
    /// </summary>
    private void UpdatePackagesViewModels() {
        Dictionary<int, PackageViewModel> viewModelDictionary = new Dictionary<int, PackageViewModel>();
        foreach (PackageViewModel viewModel in Packages) {
            viewModelDictionary[viewModel.PAC_Id] = viewModel;
        }
        foreach (Package model in _model.Packages) {
            PackageViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.PAC_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.PAC_Id);
            }
            else {
                PackageViewModel newViewModel = new PackageViewModel(this, model);
                Packages.Add(newViewModel);
            }
        }
        foreach (PackageViewModel remainging in viewModelDictionary.Values) {
            _deletedPackages.Add(remainging);
            _packages.Remove(remainging);
            remainging.Revoked = true;
        }
    }

    /// <summary>
    /// Same reconcile rules as the package view models, keyed by PIT_Id. SetPriceItemsData reads
    /// the model list, not these view models.
    /// </summary>
    private void UpdatePriceItemsViewModels() {
        Dictionary<int, PriceItemViewModel> viewModelDictionary = new Dictionary<int, PriceItemViewModel>();
        foreach (PriceItemViewModel viewModel in PriceItems) {
            viewModelDictionary[viewModel.PIT_Id] = viewModel;
        }
        foreach (PriceItem model in _model.PriceItems) {
            PriceItemViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.PIT_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.PIT_Id);
            }
            else {
                PriceItemViewModel newViewModel = new PriceItemViewModel(this, model);
                PriceItems.Add(newViewModel);
            }
        }
        foreach (PriceItemViewModel remainging in viewModelDictionary.Values) {
            _deletedPriceItems.Add(remainging);
            _priceItems.Remove(remainging);
            remainging.Revoked = true;
        }
    }

    /// <summary>
    /// A null model list is treated as empty here, so every existing proof of delivery view model
    /// moves to the Deleted list and is revoked.
    /// </summary>
    private void UpdateProofOfDeliveriesViewModels() {
        Dictionary<int, ProofOfDeliveryViewModel> viewModelDictionary = new Dictionary<int, ProofOfDeliveryViewModel>();
        foreach (ProofOfDeliveryViewModel viewModel in ProofOfDeliveries) {
            viewModelDictionary[viewModel.POD_Id] = viewModel;
        }
        foreach (ProofOfDelivery model in _model.ProofOfDeliveries ?? new List<ProofOfDelivery>()) {
            ProofOfDeliveryViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.POD_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.POD_Id);
            }
            else {
                ProofOfDeliveryViewModel newViewModel = new ProofOfDeliveryViewModel(this, model);
                ProofOfDeliveries.Add(newViewModel);
            }
        }
        foreach (ProofOfDeliveryViewModel remainging in viewModelDictionary.Values) {
            _deletedProofOfDeliveries.Add(remainging);
            ProofOfDeliveries.Remove(remainging);
            remainging.Revoked = true;
        }
    }
    /// <summary>
    /// Keyed by DEA_Id. A null model or attachment list is treated as empty, which revokes all
    /// current attachment view models.
    /// </summary>
    private void UpdateAttachmentViewModels() {
        Dictionary<int, AttachmentViewModel> viewModelDictionary = new Dictionary<int, AttachmentViewModel>();
        foreach (AttachmentViewModel viewModel in Attachments) {
            viewModelDictionary[viewModel.DEA_Id] = viewModel;
        }
        foreach (Attachment model in _model?.DeliveryAttachments ?? new List<Attachment>()) {
            AttachmentViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.DEA_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.DEA_Id);
            }
            else {
                AttachmentViewModel newViewModel = new AttachmentViewModel(this, model);
                Attachments.Add(newViewModel);
            }
        }
        foreach (AttachmentViewModel remainging in viewModelDictionary.Values) {
            _deletedAttachments.Add(remainging);
            Attachments.Remove(remainging);
            remainging.Revoked = true;
        }
    }

    /// <summary>
    /// Keyed by COI_Id, with a null list treated as empty. CON_Id and ContainerSummary are computed
    /// from the model items, not from these view models.
    /// </summary>
    private void UpdateContainerItemViewModels() {
        Dictionary<int, ContainerItemViewModel> viewModelDictionary = new Dictionary<int, ContainerItemViewModel>();
        foreach (ContainerItemViewModel viewModel in ContainerItemViewModels) {
            viewModelDictionary[viewModel.COI_Id] = viewModel;
        }

        foreach (ContainerItem model in _model?.ContainerItems ?? new List<ContainerItem>()) {
            ContainerItemViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.COI_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.COI_Id);
            } else {
                ContainerItemViewModel newViewModel = new ContainerItemViewModel(this, model);
                ContainerItemViewModels.Add(newViewModel);
            }
        }
        foreach (ContainerItemViewModel remainging in viewModelDictionary.Values) {
            _deletedContainerItems.Add(remainging);
            ContainerItemViewModels.Remove(remainging);
            remainging.Revoked = true;
        }
    }

    /// <summary>
    /// Keyed by DLB_Id, built from the model's loose item balances, with a null list treated as
    /// empty.
    /// </summary>
    private void UpdateLooseItemViewModels() {
        Dictionary<int, LooseItemViewModel> viewModelDictionary = new Dictionary<int, LooseItemViewModel>();
        foreach (LooseItemViewModel viewModel in LooseItemViewModels) {
            viewModelDictionary[viewModel.DLB_Id] = viewModel;
        }

        foreach (DeliveryLooseItemBalance model in _model?.DeliveryLooseItemBalances ?? new List<DeliveryLooseItemBalance>()) {
            LooseItemViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.DLB_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.DLB_Id);
            }
            else {
                LooseItemViewModel newViewModel = new LooseItemViewModel(this, model);
                LooseItemViewModels.Add(newViewModel);
            }
        }
        foreach (LooseItemViewModel remainging in viewModelDictionary.Values) {
            _deletedLooseItems.Add(remainging);
            LooseItemViewModels.Remove(remainging);
            remainging.Revoked = true;
        }
    }

    /// <summary>
    /// Keyed by LOC_Id. The model lock type is fully qualified here to tell it apart from other
    /// types named Lock.
    /// </summary>
    private void UpdateLockViewModels() {
        Dictionary<int, LockViewModel> viewModelDictionary = new Dictionary<int, LockViewModel>();
        foreach (LockViewModel viewModel in LockViewModels) {
            viewModelDictionary[viewModel.LOC_Id] = viewModel;
        }

        foreach (Cyritia.Main.Model.Dispatch.Lock model in _model?.Locks ?? new List<Cyritia.Main.Model.Dispatch.Lock>()) {
            LockViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.LOC_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.LOC_Id);
            } else {
                LockViewModel newViewModel = new LockViewModel(this, model);
                LockViewModels.Add(newViewModel);
            }
        }
        foreach (LockViewModel remaining in viewModelDictionary.Values) {
            _deletedlocks.Add(remaining);
            LockViewModels.Remove(remaining);
            remaining.Revoked = true;
        }
    }

    /// <summary>
    /// Keyed by PAS_Id, with a null list treated as empty. Like most reconcilers, it adds and
    /// removes through the getter without a notification.
    /// </summary>
    private void UpdatePriceAddServicesViewModels() {
        Dictionary<int, PriceAddServiceViewModel> viewModelDictionary = new Dictionary<int, PriceAddServiceViewModel>();
        foreach (PriceAddServiceViewModel viewModel in PriceAddServices) {
            viewModelDictionary[viewModel.PAS_Id] = viewModel;
        }

        foreach (PriceAddService model in _model.PriceAddServices ?? new List<PriceAddService>()) {
            PriceAddServiceViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.PAS_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.PAS_Id);
            }
            else {
                PriceAddServiceViewModel newViewModel = new PriceAddServiceViewModel(this, model);
                PriceAddServices.Add(newViewModel);
            }
        }
        foreach (PriceAddServiceViewModel remainging in viewModelDictionary.Values) {
            _deletedPriceAddServices.Add(remainging);
            PriceAddServices.Remove(remainging);
            remainging.Revoked = true;
        }
    }

    /// <summary>
    /// The only reconciler of these child lists that raises notifications. The list instances never
    /// change, so without these explicit calls bindings would not see adds or removals. Updates to
    /// existing items raise none.
    /// </summary>
    private void UpdateDeliveryQueryViewModels() {
        Dictionary<int, DeliveryQueryViewModel> viewModelDictionary = new Dictionary<int, DeliveryQueryViewModel>();
        bool hasChanged = false;
        foreach (DeliveryQueryViewModel viewModel in DeliveryQueries) {
            viewModelDictionary[viewModel.DQU_Id] = viewModel;
        }

        foreach (DeliveryQuery model in _model.DeliveryQueries ?? new List<DeliveryQuery>()) {
            DeliveryQueryViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.DQU_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.DQU_Id);
            } else {
                DeliveryQueryViewModel newViewModel = new DeliveryQueryViewModel(this, model);
                DeliveryQueries.Add(newViewModel);
                hasChanged = true;
            }
        }
        foreach (DeliveryQueryViewModel remainging in viewModelDictionary.Values) {
            _deletedDeliveryQueries.Add(remainging);
            DeliveryQueries.Remove(remainging);
            remainging.Revoked = true;
            hasChanged = true;
        }

        if (hasChanged) {
            OnPropertyChanged(nameof(DeliveryQueries));
            OnPropertyChanged(nameof(DeletedDeliveryQueries));
        }

    }
    private void UpdateDamagesViewModels() {
        Dictionary<int, DamageViewModel> viewModelDictionary = new Dictionary<int, DamageViewModel>();
        foreach (DamageViewModel viewModel in Damages) {
            viewModelDictionary[viewModel.DAM_Id] = viewModel;
        }

        foreach (Damage model in _model.Damages ?? new List<Damage>()) {
            DamageViewModel viewModel;
            if (viewModelDictionary.TryGetValue(model.DAM_Id, out viewModel)) {
                viewModel.UpdateData(model);
                viewModelDictionary.Remove(model.DAM_Id);
            }
            else {
                DamageViewModel newViewModel = new DamageViewModel(this, model);
                Damages.Add(newViewModel);
            }
        }
        foreach (DamageViewModel remainging in viewModelDictionary.Values) {
            _deletedDamages.Add(remainging);
            Damages.Remove(remainging);
            remainging.Revoked = true;
        }
    }

    private string _products;
    public string Products {
        get => _products;
        set {
            if (_products != value) {
                _products = value;
                OnPropertyChanged(nameof(Products));
            }
        }
    }
    /// <summary>
    /// Lists each product that resolves in the cache as its code followed by the quantity in
    /// parentheses, joined by a comma and space, for example "P1(2), P2(5)". Unresolved products
    /// are left out.
    /// </summary>
    private void UpdateDeliveryProducts()
    {
        List<string> products = new ();
        foreach (DeliveryProduct deliveryProduct in _model.DeliveryProducts ?? new List<DeliveryProduct>())
        {
            Product product = _cache.Products.GetSingle(deliveryProduct.OFF_Id, deliveryProduct.DPR_PRO_Id, true);
            if (product != null)
            {
                products.Add($"{product.Code}({deliveryProduct.DPR_Quantity})");
            }
        }

        Products = string.Join(", ", products);
    }

    /// <summary>
    /// Rebuilds the child view models and the summaries that the dispatch view model enables.
    /// Package view models are reconciled before SetPackageData because it reads Packages.Count.
    /// UpdateDeliveryOptions runs on every call, whatever the summary flags say.
    /// </summary>
    internal void UpdateData() {
        if (_dispatchViewModel.ContainerSummaryUsed) {
            SetContainerSummary();
        }
        UpdatePriceItemsViewModels();
        if (_dispatchViewModel.PriceItemsSummaryUsed) {
            SetPriceItemsData();
        }
        if (_dispatchViewModel.DeliveryOptionsSummaryUsed) {
            SetDeliveryOptionsData();
        }
        UpdatePackagesViewModels();
        if (_dispatchViewModel.PackageDataUsed) {
            SetPackageData();
        }
        if (_dispatchViewModel.ScanDataUsed) {
            SetScanData();
        }
        if (_dispatchViewModel.QuerySetDataUsed) {
            SetQuerySetBackground();
        }
        UpdateProofOfDeliveriesViewModels();
        UpdatePriceAddServicesViewModels();
        UpdateDeliveryQueryViewModels();
        UpdateDamagesViewModels();
        UpdateDeliveryProducts();
        UpdateAttachmentViewModels();
        UpdateContainerItemViewModels();
        UpdateLooseItemViewModels();
        UpdateDeliveryOptions();
        UpdateLockViewModels();
    }

    /// <summary>
    /// A linear search by office and address id. It returns null when there is no match.
    /// </summary>
    public AddressViewModel GetAddress(int OFF_Id, int ADR_Id) {
        return Addresses.FirstOrDefault(adr => adr.OFF_Id == OFF_Id && adr.ADR_Id == ADR_Id);
    }

    /// <summary>
    /// Keyed by (OFF_Id, SHI_Id) for each shipment that is not trashed. While dispatch is revoked,
    /// the result is an empty dictionary, so this delivery contributes no resources.
    /// </summary>
    public Dictionary<Tuple<int, int>, ResourceInformation> GetResourceInformation() {
        Dictionary<Tuple<int, int>, ResourceInformation> ret = new Dictionary<Tuple<int, int>, ResourceInformation>();
        if (DEL_DispatchRevoked) {
            return ret;
        }

        foreach (ShipmentViewModel shipmentViewModel in Shipments) {
            if (!shipmentViewModel.SHI_Trashed) {
                ret[new Tuple<int, int>(shipmentViewModel.OFF_Id, shipmentViewModel.SHI_Id)] = shipmentViewModel.ResourceInformation;
            }
        }

        return ret;
    }

    public bool HasDEL_Text => !string.IsNullOrEmpty(DEL_Text);
    public bool HasDEL_ExternalMessage => !string.IsNullOrEmpty(DEL_ExternalMessage);
    public bool HasDEL_SenderInstruction => !string.IsNullOrEmpty(DEL_SenderInstruction);
    public bool HasDEL_ExtraText => !string.IsNullOrEmpty(DEL_ExtraText);
    /// <summary>
    /// Computed on read from the four message fields, so these flags raise no notifications when
    /// the texts change.
    /// </summary>
    public bool HasAnyMessage => HasDEL_Text || HasDEL_ExternalMessage || HasDEL_SenderInstruction || HasDEL_ExtraText;

    /// <summary>
    /// Each capacity that resolves in the cache adds its quantity, formatted by Util, a space and
    /// the type name. Entries are appended back to back with no separator between them.
    /// </summary>
    public string DeliveryCapacitiesInformation {
        get {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            foreach (DeliveryCapacity deliveryCapcacity in _model.DeliveryCapacities) {
                CapacityType capacityType = _cache.CapacityTypes.GetSingle(deliveryCapcacity.OFF_Id, deliveryCapcacity.DCA_CAT_Id);
                if (capacityType is not null) {
                    stringBuilder.Append(Util.CheckForNullDecimalTwoDecimalsStr(deliveryCapcacity.DCA_Quantity) + " " + capacityType.CAT_Name);
                }
            }
            return stringBuilder.ToString();
        }
    }

    /// <summary>
    /// Each ordered option adds its code in parentheses, a space and its name, with no separator
    /// between options.
    /// </summary>
    public string DeliveryOptionsInformation {
        get {
            System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
            foreach (DeliveryOption deliveryOption in OrderedDeliveryOptions) {
                stringBuilder.Append($"({deliveryOption.DEO_Code}) {deliveryOption.DEO_Name}");
            }

            return stringBuilder.ToString();
        }
    }

    /// <summary>
    /// Needs Customer to be non-null, because it is dereferenced without a check. Each half is
    /// trimmed on its own, so empty contact fields still leave the joining space: customer part "C1
    /// N" with an empty contact name and phone gives "C1 N ".
    /// </summary>
    public string CustomerInformation {
        get {
            string first = Customer.CUS_CustomerCode + " " + Customer.CUS_Name + " " + Customer.CUS_Phone1;
            string second = CRE_Name + " " + CRE_Phone;

            return first.Trim() + " " + second.Trim();
        }
    }

  
    /// <summary>
    /// Nulls the lookup references and the start and end addresses, which notifies bindings. It
    /// then calls Clear on each address and shipment view model and empties those lists and the
    /// trashed shipments without notifications. Last, it drops the model, so any property that
    /// reads through _model throws afterwards.
    /// </summary>
    public void Clear() {
        DeliveryCreateType = null;
        Status = null;
        PriceServiceType = null;
        PriceVehicleType = null;
        Region = null;
        ConsignmentType = null;
        UserCreated = null;
        Trail = null;
        QuerySet = null;
        Office = null;
        StartAddress = null;
        EndAddress = null;

        foreach (AddressViewModel addressViewModel in _addresses) {
            addressViewModel.Clear();
        }
        _addresses.Clear();
        foreach (ShipmentViewModel shipmentViewModel in _shipments) {
            shipmentViewModel.Clear();
        }
        _shipments.Clear();
        _trashedShipments.Clear();
        _model = null;
    }
}
