using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems;
using Cyritia.Main.Common.CacheItems.DataItems;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.GisProvider.Interfaces;
using Cyritia.Main.Logic;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.ResourceCrediting;
using Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Linq;
using Tables = Cyritia.Main.Model.Tables;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using PriceServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceServiceType;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;
using Route = Cyritia.Main.Common.CacheItems.SelectableItems.Route;
using ShipmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ShipmentType;
using Subcontractor = Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor;
using Supplier = Cyritia.Main.Common.CacheItems.SelectableItems.Supplier;
using TaxRate = Cyritia.Main.Common.CacheItems.SelectableItems.TaxRate;
using RouteStatusRule = Cyritia.Main.Common.CacheItems.DataItems.RouteStatusRule;
using FerryBooking = Cyritia.Main.Common.CacheItems.SelectableItems.FerryBooking;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

namespace Cyritia.Main.Order.Data;

[DebuggerDisplay("OFF_Id: {OFF_Id}, XXX_Id: {XXX_Id}, DataChanged: {DataChanged}, {AddressFrom.Header}=>{AddressTo.Header}")]
[ClassAccess(Tables.AOB_AccessObject.Shipment)]
public partial class Shipment : OrderDataItem<Model.Order.Shipment>, IComparable, IComparable<Shipment>
{
    /// <summary>
    /// Returns null for an empty list, so callers can tell "no scans" apart from a real time. For
    /// example, [10:00, 12:30, 11:15] gives 12:30.
    /// </summary>
    public static DateTime? GetMaxValue(List<DateTime> values)
    {
        DateTime? maxValue = null;
        foreach (var value in values)
        {
            if (maxValue == null || value > maxValue)
            {
                maxValue = value;
            }
        }
        return maxValue;
    }

    /// <summary>
    /// Returns null for an empty list. For example, [10:00, 12:30, 11:15] gives 10:00.
    /// </summary>
    public static DateTime? GetMinValue(List<DateTime> values)
    {
        DateTime? minValue = null;
        foreach (var value in values)
        {
            if (minValue == null || value < minValue)
            {
                minValue = value;
            }
        }
        return minValue;
    }


    /// <summary>
    /// Latest Freight Bill Scan - Find the datetime of the latest Freight bill scan of the parcels on this shipment.
    /// </summary>
    public DateTime? LatestFreightBillScan
    {
        // The four flags passed to GetScanTimes choose which scans are counted. The freight-bill
        // variants differ from the plain ones only in the second flag, and arrival and departure
        // differ in the third and fourth.
        get { return GetMaxValue(GetScanTimes(true, false, true, true)); }
    }

    /// <summary>
    /// Earliest Freight Bill Scan - Find the datetime of the earliest Freight bill scan of the parcels on this shipment.
    /// </summary>
    public DateTime? EarliestFreightBillScan
    {
        get { return GetMinValue(GetScanTimes(true, false, true, true)); }
    }

    /// <summary>
    /// Latest Scan - Find the datetime of the latest scan of the parcels on this shipment.
    /// </summary>
    public DateTime? LatestScan
    {
        get { return GetMaxValue(GetScanTimes(true, true, true, true)); }
    }

    /// <summary>
    /// Earliest Scan - Find the datetime of the earliest scan of the parcels on this shipment.
    /// </summary>
    public DateTime? EarliestScan
    {
        get { return GetMinValue(GetScanTimes(true, true, true, true)); }
    }

    /// <summary>
    /// Latest Arrival Scan - Find the datetime of the latest arrival scan of the parcels on this shipment.
    /// </summary>
    public DateTime? LatestArrivalScan
    {
        get { return GetMaxValue(GetScanTimes(true, true, true, false)); }
    }

    /// <summary>
    /// Earliest Arrival Scan - Find the datetime of the earliest arrival scan of the parcels on this shipment.
    /// </summary>
    public DateTime? EarliestArrivalScan
    {
        get { return GetMinValue(GetScanTimes(true, true, true, false)); }
    }

    /// <summary>
    /// Latest Departure Scan - Find the datetime of the latest departure scan of the parcels on this shipment.
    /// </summary>
    public DateTime? LatestDepartureScan
    {
        get { return GetMaxValue(GetScanTimes(true, true, false, true)); }
    }

    /// <summary>
    /// EarliestDepartureScan - Find the datetime of the earliest departure scan of the parcels on this shipment.
    /// </summary>
    public DateTime? EarliestDepartureScan
    {
        get { return GetMinValue(GetScanTimes(true, true, false, true)); }
    }

    public bool NoResource
    {
        get
        {
            // Zero means "not assigned" for each id. SHI_EMP_Id is included, so an employee alone
            // counts as a resource. The trailer is not checked.
            return SHI_SCO_Id == 0 && SHI_VHC_Id == 0 && SHI_EMP_Id == 0;
        }
    }

    public bool ResourceMissing
    {
        get
        {
            // Trashed shipments are never reported as missing a resource.
            if (!this.SHI_Trashed && this.NoResource == true)
            {
                return true;
            }
            return false;
        }
    }

    #region decides whether the shipment should be updated when saved to db

    private bool ResourceChanged
    {
        get { return _model.ResourceChanged; }
        set { _model.ResourceChanged = value; }
    }

    private bool RouteChanged
    {
        get { return _model.RouteChanged; }
        set { _model.RouteChanged = value; }
    }

    private bool LockedChanged
    {
        get { return _model.LockedChanged; }
        set { _model.LockedChanged = value; }
    }
    #endregion

    #region Values Loaded From Database

    /// <summary>
    /// The SHI_SCO_Id When the shipment is loaded from database.
    /// </summary>
    public int LoadedSHI_SCO_Id
    {
        get { return _loadedSHI_SCO_Id; }
    }

    /// <summary>
    /// The SHI_DEL_Id_Consignment When the shipment is loaded from database.
    /// </summary>
    public int LoadedSHI_DEL_Id_Consignment
    {
        get { return _loadedSHI_DEL_Id_Consignment; }
        set { _loadedSHI_DEL_Id_Consignment = value; }
    }

    /// <summary>
    /// The SHI_DEL_Id_StatisticsConsignment When the shipment is loaded from database.
    /// </summary>
    public int LoadedSHI_DEL_Id_StatisticsConsignment
    {
        get { return _loadedSHI_DEL_Id_StatisticsConsignment; }
        set { _loadedSHI_DEL_Id_StatisticsConsignment = value; }
    }


    #endregion
    #region Values calculated in logics upon saving database.

    public int DLC_Id
    {
        get { return _currentDLC_Id; }
    }

    #endregion

    #region GPSWaypoints
    /// <summary>
    /// Gets or sets the list of waypoints between the starting point and the destination. 
    /// Once it has been set, the most up-to-date list of waypoints will be stored in the GisProviderWaypoints property. 
    /// </summary>
    public List<SimpleCoordinate> WayPoints
    {
        get { return _wayPoints; }
        set
        {
            // Compared by reference, so changing items inside the same list neither raises the
            // event nor rebuilds GisProviderWayPoints.
            if (_wayPoints != value)
            {
                _wayPoints = value;
                OnPropertyChanged("WayPoints");
                this.CreateOrUpdateGisProviderWaypoints();
            }
        }
    }

    /// <summary>
    /// Gets or sets the most up-to-date list of waypoints between the starting point and the destination. 
    /// If the WayPoints property is set to a non-null value, the most up-to-date waypoints will be stored in this property.
    /// Otherwise, if the WayPoints is not set but both AddressFrom and AddressTo are set, these coordinates will be stored in this property. 
    /// If neither are set, an empty list will be the value of this property.
    /// </summary>
    public List<SimpleCoordinate> GisProviderWayPoints
    {
        get { return _gisProviderWayPoints; }
        set
        {
            if (_gisProviderWayPoints != value)
            {
                _gisProviderWayPoints = value;
                this.OnPropertyChanged("GisProviderWayPoints");
            }
        }
    }

    /// <summary>
    /// Creates a list with the starting address and destination address as the waypoints if the WayPoints property is not set.
    /// Sets the GisProviderWayPoints.
    /// </summary>
    public void CreateOrUpdateGisProviderWaypoints()
    {
        var coordList = new List<SimpleCoordinate>();

        if (WayPoints != null)
        {
            coordList = WayPoints;
        }
        else
        {
            if (AddressFrom != null)
            {
                if (AddressFrom.Point.IsEmpty == false)
                {
                    coordList.Add(AddressFrom.Point);
                }
            }
            if (AddressTo != null)
            {
                if (AddressTo.Point.IsEmpty == false)
                {
                    coordList.Add(AddressTo.Point);
                }
            }
        }
        this.GisProviderWayPoints = coordList;
    }

    #endregion

    #region Resource Crediting Unit(s)
    /// <summary>
    /// A list containing the list of resource owners after they are credited (i.e. owners and clerks)
    /// </summary>
    public ResourceCreditingUnitList ResourceCreditingUnits
    {
        get { return _resourceCreditingUnits; }
        set { _resourceCreditingUnits = value; }
    }
    #endregion

    #region ExtraResources

    /// <summary>
    /// Builds a comma-separated list such as "A, B". Like ExtraResourcesNames, it skips entries
    /// whose Resource is null.
    /// </summary>
    public string ExtraResourcesCodes
    {
        get
        {
            string result = "";
            var i = 0;
            if (ExtraResources.Count > 0)
            {
                foreach (ShipmentExtraResource extraResorceShip in ExtraResources)
                {
                    if (extraResorceShip.Resource != null)
                    {
                        if (i == 0)
                            result = extraResorceShip.Resource.Code;
                        else
                        {
                            result = result + ", " + extraResorceShip.Resource.Code;
                        }

                        i++;
                    }
                }

            }


            return result;
        }
    }

    public string ExtraResourcesNames
    {
        get
        {
            string result = "";
            var i = 0;
            if (ExtraResources.Count > 0)
            {
                foreach (ShipmentExtraResource extraResorceShip in ExtraResources)
                {
                    // Entries without a resolved resource are skipped, and the separator counter
                    // only advances for names that are actually written.
                    if (extraResorceShip.Resource != null)
                    {
                        if (i == 0)
                            result = extraResorceShip.Resource.Name;
                        else
                        {
                            result = result + ", " + extraResorceShip.Resource.Name;
                        }

                        i++;
                    }
                }
            }

            return result;
        }
    }

    /// <summary>
    /// A list containing the list of extra resources for the shipment (i.e. vehicles and trailers)
    /// </summary>
    public ListBase<ShipmentExtraResource> ExtraResources
    {
        get { return _extraResources; }
        set { _extraResources = value; }
    }
    #endregion

    #region DeliveryLogs
    /// <summary>
    /// The list of DeliveryLogs.
    /// </summary>
	public ObservableCollectionEx<DeliveryLog> DeliveryLogs
	{
		get { return _deliveryLogs; }
		set { _deliveryLogs = value; }
	}

	public ObservableCollectionEx<DeliveryRouteOptimizationLog> DeliveryRouteOptimizationLogs { get; set; }


    #endregion

    #region Ferry-related properties
    /// <summary>
    /// Determines if this shipment has any relation to a route/ferry booking.
    /// </summary>
    public bool ConnectedToFerry
    {
        get
        {
            // A ferry departure chosen before saving counts as connected even though no booking id
            // exists yet.
            return ((this.SHI_FBO_Id > 0) || (this.Temporary_FerryDepartureId > 0));
        }
    }

    /// <summary>
    /// If the SHI_FBO_Id is set, then the FerryDepartureInformation contains the name of the FerryDeparture followed by the date of the booking.
    /// </summary>
    public string FerryDepartureInformation
    {
        get
        {
            // FerryBooking is null when only the temporary departure id is set, so that case
            // returns an empty string.
            if (ConnectedToFerry && (this.FerryBooking != null))
            {
                string name = this.FerryBooking.FerryDeparture.Name;
                string date = this.FerryBooking.FBO_DepartureDate.ToShortDateString();
                return name + " - " + date;
            }

            return "";
        }
    }

    public FerryBooking FerryBooking
    {
        get { return _cache.FerryBookings.GetSingle(OFF_Id, SHI_FBO_Id, true); }
    }

    /// <summary>
    /// Gets or sets the ferry departure Id, if it has been set before the Shipment has been saved to the database
    /// </summary>
    public int Temporary_FerryDepartureId { get; set; }

    #endregion

    #region CreditingCorrections

    /// <summary>
    /// Gets the ObservableCollectionEx of Crediting corrections
    /// Should be used to fetch all Crediting Corrections about the shipment in a form 
    /// from which it is possible to create information to show in a treeview (categorised by resource type).
    /// </summary>
    public ObservableCollectionEx<ResourceCrediting.CreditingCorrectionHelper.CreditingCorrection> CreditingCorrections
    {
        get { return _creditingCorrections; }
        set
        {
            if (_creditingCorrections != value)
            {
                _creditingCorrections = value;
                OnPropertyChanged("CreditingCorrections");
            }
        }
    }

    /// <summary>
    /// Gets the ResourceHelper object, which tracks resource and secondary resource
    /// </summary>
    public IResourceHelper ResourceHelper { get { return _resourceHelper; } }
    #endregion

    #region Direct Dispatch

    /// <summary>
    /// Gets or sets a flag which indicates if the shipment is eligible to be dispatched automatically, with no involvment from a dispatcher.
    /// </summary>
    public bool ReadyForDirectDispatch
    {
        get { return _readyForDirectDispatch; }
        set
        {
            if (_readyForDirectDispatch != value)
            {
                _readyForDirectDispatch = value;
                OnPropertyChanged("ReadyForDirectDispatch");
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Direct dispatch needs an uncredited shipment with at least one primary or secondary
    /// resource.
    /// </summary>
    public bool DirectDispatchIsEnabled
    {
        get
        {
            return !Credited && (Resource != null || SecondaryResource != null);
        }
    }
    #endregion

    #region Active Crediting Correction
    public ResourceCrediting.CreditingCorrectionHelper.CreditingCorrection ActiveCreditingCorrection
    {
        get { return _activeCreditingCorrection; }
        set
        {
            if (_activeCreditingCorrection != value)
            {
                _activeCreditingCorrection = value;
                OnPropertyChanged("ActiveCreditingCorrection");
            }
        }
    }
    #endregion

    #region --- Subscription handlers for Model ---

    /// <summary>
    /// Handlers receive load=true while Load runs. They skip side effects then, so loaded prices
    /// and times are kept as stored.
    /// </summary>
    private void SHI_VHC_Id_Action(bool load) // model
    {
        if (!load)
            this.ChangePriceVehicleType();
    }
    private void SHI_Trashed_Action(bool load) // model
    {
        if (!load)
        {
            // Trashing clears income and cost. Un-trashing does not restore them. Either way the
            // active flags of the shipment and both addresses are recomputed.
            if (SHI_Trashed)
                ClearIncomeAndCost();
            this.UpdateActive();
            if (this.AddressFrom != null) this.AddressFrom.UpdateActive();
            if (this.AddressTo != null) this.AddressTo.UpdateActive();
        }
    }

    private void SHI_TimeMinutes_Action(bool load) // model
    {
        if (!load)
        {
            this.CalculateTimes();
        }
    }
    private void SHI_CustomerTimeMinutes_Action(bool load) // model
    {
        if (!load)
        {
            this.CalculateTimes();
        }
    }
    #endregion

    #region Cache item aliases for ResourceHelper
    public String ResourceCode { get { return this._resourceHelper.ResourceCode; } }
    public String ResourceName { get { return this._resourceHelper.ResourceName; } }
    public String SecondaryResourceCode { get { return this._resourceHelper.SecondaryResourceCode; } }
    public String SecondaryResourceName { get { return this._resourceHelper.SecondaryResourceName; } }
    #endregion

    #region --- Aliases for Cache item names ---

    public string STS_Name { get { return this._cache.Statuses.GetName(this.OFF_Id, this.SHI_STS_Id); } }
    public string ROU_Name { get { return this._cache.Routes.GetName(this.SHI_ROU_OFF_Id, this.SHI_ROU_Id); } }
    #endregion

    #region --- public properties that fetches themselves from the _cache ---

    public List<ISelectableHub> Terminals
    {
        get { return this._cache.Hubs.GetAll(this.OFF_Id); }
    }

    public List<ISelectableHub> ActiveTerminals
    {
        get { return this._cache.Hubs.GetAll(this.OFF_Id).FindAll(e => e.Active); }
    }

    /// <summary>
    /// Returns true if this shipment is/has been consigned for dispatching, otherwise it returns false.
    /// </summary>
    public bool IsDispatchingConsigned { get { return SHI_DEL_Id_Consignment != 0; } }

    /// <summary>
    /// Returns true if the shipment SHI_DEL_Id_StatisticsConsignement is not 0, otherwise it returns false.
    /// </summary>
    public bool IsStatisticsConsigned { get { return ((this.SHI_DEL_Id_StatisticsConsignment != 0) && (!(this.SHI_DEL_Id_StatisticsConsignment == this.SHI_DEL_Id_Consignment))); } }

    public Office Office { get { return this._cache.Offices.GetSingle(this.OFF_Id); } }
    public Status Status { get { return this._cache.Statuses.GetSingle(this.OFF_Id, this.SHI_STS_Id); } }
    public DeliveryStatusInformation StatusInformation
    {
        get
        {
            // A zero office or status id means "unset", and null is returned instead of asking the
            // lifecycle.
            if (this.OFF_Id != default(int)
                && this.SHI_STS_Id != default(int)
                && this.Delivery?.PriceServiceType?.DeliveryLifeCycle != null)
            {
                return this.Delivery.PriceServiceType.DeliveryLifeCycle.GetStatusInformation(this.SHI_STS_Id);
            }
            else
                return null;
        }
    }
    public ShipmentType ShipmentType { get { return this._cache.ShipmentTypes.GetSingle(this.OFF_Id, (int)this.SHI_STY_Id); } }
    public Route Route { get { return this._cache.Routes.GetSingle(this.SHI_ROU_OFF_Id, this.SHI_ROU_Id); } }
    public PriceServiceType PriceServiceTypeResourcePricing { get { return this._cache.ServiceTypes.GetSingle(this.OFF_Id, this.SHI_PST_Id_ResourcePricing); } }
    public Region Region { get { return this._cache.Regions.GetSingle(this.OFF_Id, this.SHI_REG_Id); } }
    public TaxRate TaxRate { get { return this._cache.TaxRates.GetSingle(this.OFF_Id, this.SHI_TAX_Id); } }

    /// <summary>
    /// The resource object, fetched using the _cache
    /// </summary>
    public ICacheItemInterface Resource { get { return this.ResourceHelper.Resource; } }
    public ICacheItemInterface SecondaryResource { get { return this.ResourceHelper.SecondaryResource; } }
    public Vehicle Vehicle { get { return _cache.Vehicles.GetSingle(this.SHI_OFF_Id_Resource, this.SHI_VHC_Id); } }
    public Employee Employee { get { return _cache.Employees.GetSingle(this.SHI_OFF_Id_Resource, this.SHI_EMP_Id); } }
    public Subcontractor Subcontractor { get { return _cache.Subcontractors.GetSingle(this.SHI_OFF_Id_Resource, this.SHI_SCO_Id); } }
    public Supplier ResourceSupplier { get { return this.ResourceHelper.ResourceSupplier; } }
    public Supplier SecondaryResourceSupplier { get { return this.ResourceHelper.SecondaryResourceSupplier; } }
    /// <summary>
    /// Returns a SelectedTrailer if found, otherwise null
    /// </summary>
    public ICacheItemInterface Trailer { get { return this._resourceHelper.Trailer; } }
    #endregion

    /// <summary>
    /// Returns "Pickup:", "Line haul:" or "Delivery" including as well the "Cancelled" marker, in the form of a string
    /// </summary>
    public string ShipmentLabel
    {
        get
        {
            string label = "";

            switch (this.SHI_STY_Id)
            {
                case STY_ShipmentType.PointToPoint:
                    label = TerminologyProvider.GetTerminology("ORD_TXT_PointToPoint");
                    break;
                case STY_ShipmentType.LinehaulSubcontracting:
                    label = TerminologyProvider.GetTerminology("ORD_TXT_LineHaul");
                    break;
                case STY_ShipmentType.Pickup:
                    label = TerminologyProvider.GetTerminology("ORD_TXT_Pickup");
                    break;
                case STY_ShipmentType.Delivery:
                    label = TerminologyProvider.GetTerminology("ORD_TXT_Delivery");
                    break;
                default:
                    break;
            }

            // Markers are appended in a fixed order: credited, trashed, not-to-be-credited. The
            // trailing colon is always added, even when the type is unknown and the label is
            // empty.
            if (this.ProgressStatus == ProgressStatuses.CreditedOpen || this.ProgressStatus == ProgressStatuses.CreditedClosed)
            {
                label += " " + TerminologyProvider.GetTerminology("ORD_TXT_ShipmentCreditedCode");
            }
            if (this.SHI_Trashed)
            {
                label += " " + TerminologyProvider.GetTerminology("ORD_TXT_ShipmentTrashedCode");
            }
            if (this.SHI_NotToBeCredited)
            {
                label += " " + TerminologyProvider.GetTerminology("ORD_TXT_ShipmentNotToBeCreditedCode");
            }

            return label + ":";
        }
    }

    /// <summary>
    /// Returns a small description, in the form of a string
    /// </summary>
    public string ShipmentLabelTooltip
    {
        get
        {
            string label = "";
            // Each part after the first gets a leading space, so a tooltip without the credited
            // part begins with a space. Null rather than an empty string signals that there is no
            // tooltip.
            if (this.ProgressStatus == ProgressStatuses.CreditedOpen || this.ProgressStatus == ProgressStatuses.CreditedClosed)
            {
                label += TerminologyProvider.GetTerminology("ORD_TXT_ShipmentCreditedTooltip");
            }
            if (this.SHI_Trashed)
            {
                label += " " + TerminologyProvider.GetTerminology("ORD_TXT_ShipmentTrashedTooltip");
            }
            if (this.SHI_NotToBeCredited)
            {
                label += " " + TerminologyProvider.GetTerminology("ORD_TXT_ShipmentNotToBeCreditedTooltip");
            }
            if (label.Length > 0) return label;

            return null;
        }
    }

    // Emissions properties

    public bool ShowEmissionEstimateComponents { get; set; }

    /// <summary>
    /// EmissionEstimateTooltip are only calculated once EmissionEstimateTooltip is the first time fetched, and then this value used later on
    /// </summary>
    public List<Delivery.EmissionCalculationComponent> EmissionEstimateTooltip
    {

        get
        {
            // Double-checked lazy calculation. The flag is tested again inside the lock so that
            // two threads arriving together compute the estimate only once.
            if (this._emissionToolTipCalculated)
            {
                return this._emissionEstimateTooltip;
            }
            else
            {
                lock (this._indirectEmissionCalculateLock)
                {
                    if (this._emissionToolTipCalculated)
                    {
                        return this._emissionEstimateTooltip;
                    }

                    // calculate the emissions
                    if (this.IsDispatchingConsigned && this.DispatchingConsignmentType.CNT_CCS_Id_Emission != 0)
                    {
                        decimal? emissionStored = this.CalculateIndirectEmission(false, out this._emissionEstimateTooltip);
                        this.ShowEmissionEstimateComponents = emissionStored == this.SHI_CalculatedEmissionEstimate;
                        this._emissionToolTipCalculated = true;
                    }
                    else
                    {
                        this.ShowEmissionEstimateComponents = true;
                        this._emissionToolTipCalculated = true;
                    }
                }
            }

            return this._emissionEstimateTooltip;
        }
        set
        {
            if (this._emissionEstimateTooltip != value)
            {
                // Setting a value counts as "calculated" only when no recalculation would apply.
                // For a consigned shipment with an emission setting, the next read recalculates
                // and replaces the assigned list.
                this._emissionToolTipCalculated = !this.IsDispatchingConsigned || this.DispatchingConsignmentType.CNT_CCS_Id_Emission == 0;
                this._emissionEstimateTooltip = value;
                this.OnPropertyChanged("EmissionEstimateTooltip");
            }
        }
    }

    public int TemporaryRoutingId { get; set; }

    /// <summary>
    /// Keys combine the office with the shipment or order id, so ids are only unique within an
    /// office.
    /// </summary>
    public String Key { get { return Util.GetKeyFromId(this.OFF_Id, this.SHI_Id); } }
    public String DeliveryKey { get { return Util.GetKeyFromId(this.OFF_Id, this.SHI_DEL_Id); } }

    /// <summary>
    /// Binds the model, then runs the change handlers with load=true so that no recalculation or
    /// price change fires during loading. It snapshots the loaded resource and consignment ids for
    /// later comparison. The change flags are reset last, after UpdateResourceHelperData, so that
    /// loading itself never counts as a change.
    /// </summary>
    internal override void Load(Model.Order.Shipment model)
    {
        _model = model;

        this.XXX_Id_Database = this.XXX_Id;
        this.SHI_VHC_Id_Action(true);
        this.SHI_Trashed_Action(true);

        this.SHI_TimeMinutes_Action(true);
        this.SHI_CustomerTimeMinutes_Action(true);

        this._loadedSHI_SCO_Id = this.SHI_SCO_Id;
        this._loadedSHI_DEL_Id_Consignment = this.SHI_DEL_Id_Consignment;
        this._loadedSHI_DEL_Id_StatisticsConsignment = this.SHI_DEL_Id_StatisticsConsignment;
        this._origSHI_OFF_Id_Resource = this.SHI_OFF_Id_Resource;
        this._origSHI_VHC_Id = this.SHI_VHC_Id;
        this._origSHI_EMP_Id = this.SHI_EMP_Id;
        this._origSHI_SCO_Id = this.SHI_SCO_Id;


        this.UpdateResourceHelperData();
        this.ResourceChanged = false;
        this.RouteChanged = false;
        this.PriceChanged = false;
        this.LockedChanged = false;

        this.SetCurrentDLC_Id();
    }

    /// <summary>
    /// The lifecycle comes from the shipment's own resource-pricing service type when one is set
    /// (non-zero), and otherwise from the order's service type. A missing service type in the cache
    /// throws a NullReferenceException here.
    /// </summary>
    internal void SetCurrentDLC_Id()
    {
        if (this.SHI_PST_Id_ResourcePricing == 0)
        {
            PriceServiceType pst = _cache.ServiceTypes.GetSingle(this.OFF_Id, this.Delivery.DEL_PST_Id);
            this._currentDLC_Id = pst.PST_DLC_Id;
        }
        else
        {
            PriceServiceType pst = _cache.ServiceTypes.GetSingle(this.OFF_Id, this.SHI_PST_Id_ResourcePricing);
            this._currentDLC_Id = pst.PST_DLC_Id;
        }
    }

    /// <summary>
    /// Picks the start status for this shipment from the order's service type lifecycle, then lets
    /// the route's status rules override it. Returns false when the service type or its lifecycle
    /// cannot be found, and SHI_STS_Id is left as it was. Otherwise it returns true when the status
    /// now matches the chosen one, so a result of zero from every source yields false unless
    /// SHI_STS_Id was already zero.
    /// </summary>
    public bool SetStatus()
    {
        PriceServiceType pst = _cache.ServiceTypes.GetSingle(this.Delivery.OFF_Id, this.Delivery.DEL_PST_Id);
        int SHI_STS_Id_Saved = this.SHI_STS_Id;
        MRT_MasterResourceType StartingPoint_Owner = _cache.Offices.GetSingle(this.OFF_Id).OFF_MRT_Id;

        if (pst == null)
        {
            return false;
        }

        DeliveryLifeCycle dlc = pst.DeliveryLifeCycle;
        if (dlc == null)
        {
            return false;
        }

        // The base status depends on the resource. A subcontractor always takes the subcontractor
        // auto-dispatch status. A vehicle counts only when the office's master resource type is
        // Company, and an employee only when it is Employee. Without a matching resource the
        // lifecycle start status is used.
        int STS_Id_SelfContained = 0;
        if (this.SHI_SCO_Id != 0)
        {
            STS_Id_SelfContained = dlc.DLC_STS_Id_AutoDispatchSubcontractor;
        }
        else if (StartingPoint_Owner == MRT_MasterResourceType.Company && this.SHI_VHC_Id != 0 || StartingPoint_Owner == MRT_MasterResourceType.Employee && this.SHI_EMP_Id != 0)
        {
            STS_Id_SelfContained = dlc.DLC_STS_Id_AutoDispatchDriver;
        }
        else
        {
            STS_Id_SelfContained = dlc.DLC_STS_Id_Start;
        }

        // Route rules apply only when a route is set and the cache knows it.
        if (this.SHI_ROU_Id != 0)
        {
            Route route = _cache.Routes.GetSingle(this.SHI_ROU_OFF_Id, this.SHI_ROU_Id);
            RouteStatusRule rsr = null;
            if (route != null && route.RouteStatusRules.Count > 0)
            {
                // The rule is chosen by the hub of the order's start address. When that address
                // has no hub, the hub of the destination of the shipment arriving at that address
                // is used instead.
                int directionHubId = this.Delivery.StartAddress.ADR_HUB_Id;
                if (directionHubId == 0)
                {
                    directionHubId = this.Delivery.StartAddress.ShipmentFrom.AddressTo.ADR_HUB_Id;
                }

                // Only the first rule whose first hub matches is used, so the order of
                // RouteStatusRules decides between duplicate rules.
                foreach (RouteStatusRule currentRsr in route.RouteStatusRules)
                {
                    if (currentRsr.RSR_HUB_Id_First == directionHubId)
                    {
                        rsr = currentRsr;
                        break;
                    }
                }
            }

            // For each shipment type, a non-zero status on the matching rule wins over the
            // route-level status. A zero on either one means "not set" and falls through.
            // Point-to-point and linehaul share the line haul status.
            switch (this.SHI_STY_Id)
            {
                case STY_ShipmentType.PointToPoint:
                case STY_ShipmentType.LinehaulSubcontracting:
                    if (rsr != null && rsr.RSR_STS_Id_LineHaul != 0)
                    {
                        STS_Id_SelfContained = rsr.RSR_STS_Id_LineHaul;
                    }
                    else if (route != null && route.ROU_STS_Id_LineHaul != 0)
                    {
                        STS_Id_SelfContained = route.ROU_STS_Id_LineHaul;
                    }

                    break;

                case STY_ShipmentType.Pickup:
                    if (rsr != null && rsr.RSR_STS_Id_Pickup != 0)
                    {
                        STS_Id_SelfContained = rsr.RSR_STS_Id_Pickup;
                    }
                    else if (route != null && route.ROU_STS_Id_Pickup != 0)
                    {
                        STS_Id_SelfContained = route.ROU_STS_Id_Pickup;
                    }

                    break;

                case STY_ShipmentType.Delivery:
                    if (rsr != null && rsr.RSR_STS_Id_Delivery != 0)
                    {
                        STS_Id_SelfContained = rsr.RSR_STS_Id_Delivery;
                    }
                    else if (route != null && route.ROU_STS_Id_Delivery != 0)
                    {
                        STS_Id_SelfContained = route.ROU_STS_Id_Delivery;
                    }

                    break;
            }
        }

        // A zero result never overwrites the current status.
        if (STS_Id_SelfContained != 0)
        {
            this.SHI_STS_Id = STS_Id_SelfContained;
        }

        return (this.SHI_STS_Id == STS_Id_SelfContained);
    }

    /// <summary>
    /// Writes every persisted field in one call, together with the change flags, so the database
    /// can decide what to update. On success it takes back OFF_Id and SHI_Id, which lets a new
    /// shipment learn its assigned id. An empty result or a returned id of zero raises
    /// ErrorSavingException. The boolean argument tells the two failure cases apart.
    /// </summary>
    [MethodAccess(Tables.ACL_AccessLevel.Update)]
    internal void SaveToDB(int EDT_Id)
    {
        DataSet ds = _orderDataStructureDataSource.SaveShipment(this.OFF_Id, this.SHI_Id, this.SHI_DEL_Id, this.SHI_DEL_Id_Consignment, this.SHI_DEL_Id_StatisticsConsignment, this.SHI_STS_Id, (int)this.SHI_STY_Id, this.SHI_ADR_Id_From, this.SHI_ADR_Id_To, this.SHI_OFF_Id_Resource, this.SHI_EMP_Id, this.SHI_VHC_Id, this.SHI_VHC_Id_Trailer, this.SHI_WSE_Id, this.SHI_SCO_Id, this.SHI_ROU_OFF_Id, this.SHI_ROU_Id, this.SHI_PST_Id_ResourcePricing, this.SHI_REG_Id, this.SHI_TAX_Id, this.SHI_CUR_Id, this.SHI_TRA_Id, this.SHI_FBO_Id, this.SHI_Locked, this.SHI_Trashed, this.SHI_Problem, this.SHI_ValidOrder, this.SHI_NotToBeCredited, this.SHI_ShipmentChecked, this.SHI_NoFuelExtra, this.SHI_NoCurrencyExtra, this.SHI_DoNotAutoConsign, this.SHI_Order, this.SHI_ShipmentTypeIndex, this.SHI_ManualPrice, this.SHI_SharingFactor, this.SHI_SharingFactorManualEdit, this.SHI_CustomerManualPrice, this.SHI_CancellationReduction, this.SHI_ShipmentDate, this.SHI_EarliestPickupDateTime, this.SHI_LatestPickupDateTime, this.SHI_EarliestDeliveryDateTime, this.SHI_LatestDeliveryDateTime, this.SHI_LogPickupTime, this.SHI_LogDeliveryTime, this.SHI_TTY_Id_EarliestPickupDate, this.SHI_TTY_Id_LatestPickupDate, this.SHI_TTY_Id_EarliestDeliveryDate, this.SHI_TTY_Id_LatestDeliveryDate, this.SHI_TTY_Id_EarliestPickupTime, this.SHI_TTY_Id_LatestPickupTime, this.SHI_TTY_Id_EarliestDeliveryTime, this.SHI_TTY_Id_LatestDeliveryTime, this.SHI_TimeMinutes, this.SHI_CustomerTimeMinutes, this.SHI_CalculatedTimeMinutes, this.SHI_CalculatedCustomerTimeMinutes, this.SHI_DrivingTimeMinutes, this.SHI_CalculatedDrivingTimeMinutes, this.SHI_DistanceKM, this.SHI_CalculatedDistanceKM, this.SHI_CustomerDistanceKM, this.SHI_CalculatedCustomerDistanceKM, this.SHI_OdometerStart, this.SHI_OdometerEnd, this.SHI_FuelUsageStart, this.SHI_FuelUsageEnd, this.SHI_AreaWeight, this.SHI_VolumeWeight, this.SHI_LoadMeterWeight, this.SHI_EmissionEstimate, this.SHI_CalculatedEmissionEstimate, this.SHI_ExtraDimension1Weight, this.SHI_ExtraDimension2Weight, this.SHI_ExtraDimension3Weight, this.SHI_ExtraDimension4Weight, this.SHI_ExtraDimension5Weight, this.SHI_TripCost, this.SHI_Income, this.SHI_IndirectIncome, this.SHI_InternalIndirectIncome, this.SHI_Cost, this.SHI_IndirectCost, this.SHI_InternalIndirectCost, this.SHI_ResourceValue, this.SHI_InternalIndirectResourceValue, this.SHI_MainShipment, this.SHI_MainShipmentDeductionShare, this.SHI_SubcontractorResource, this.PriceChanged, this.ResourceChanged, this.RouteChanged, this.LockedChanged, EDT_Id, this.SHI_Info);
        if (!Util.DataSetEmpty(ds))
        {
            DataRow dr = ds.Tables[0].Rows[0];
            this.OFF_Id = Convert.ToInt32(dr["OFF_Id"]);
            this.SHI_Id = Convert.ToInt32(dr["SHI_Id"]);
            if (this.SHI_Id == 0)
                throw new ErrorSavingException(false, "SaveShipment");
        }
        else
            throw new ErrorSavingException(true, "SaveShipment");
    }
}
