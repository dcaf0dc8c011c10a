/*
 * Wraps one shipment model row in an observable, change-tracking object whose parent is a
 * Delivery. Setters write to the model only when the value differs. They then set DataChanged and,
 * for fields that affect price, resources or routing, PriceDataChanged, ResourceChanged,
 * RouteChanged or EmissionEstimateDataChanged, and raise notifications for dependent property
 * names. The resource-id setters also push the value into the shared resource helper on every
 * call, changed or not. Read-only properties derive the progress status, summed resource prices,
 * cache keys and status-update links from the crediting units, the owning delivery and cached
 * lookup tables. Addresses load lazily from the order data structure source on first read.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.ServiceModel;
using AsyncAwaitBestPractices.MVVM;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.GisProvider.Data;
using Cyritia.Main.Logic;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Order.ResourceCrediting;
using Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper;
using Cyritia.Main.Report.Items;
using Cyritia.Main.Server.Interfaces;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using PriceServiceType = Cyritia.Main.Common.CacheItems.SelectableItems.PriceServiceType;
using System.Windows.Input;
using Microsoft.Maui.Graphics;
using ConsignmentType = Cyritia.Main.Common.CacheItems.SelectableItems.ConsignmentType;
using Currency = Cyritia.Main.Common.CacheItems.SelectableItems.Currency;
using Region = Cyritia.Main.Common.CacheItems.SelectableItems.Region;
using Route = Cyritia.Main.Common.CacheItems.SelectableItems.Route;
using TaxRate = Cyritia.Main.Common.CacheItems.SelectableItems.TaxRate;
using Trail = Cyritia.Main.Common.CacheItems.SelectableItems.Trail;
using TripCostGroup = Cyritia.Main.Common.CacheItems.SelectableItems.TripCostGroup;
using ICache = Cyritia.Main.Common.ICache;

namespace Cyritia.Main.Order.Data
{
	[System.Diagnostics.DebuggerDisplay("OFF_Id: {OFF_Id}, XXX_Id: {XXX_Id}, DataChanged: {DataChanged}, {AddressFrom.Header}=>{AddressTo.Header}")]
	[ClassAccess(Main.Model.Tables.AOB_AccessObject.ORD)]
	public partial class Shipment : OrderDataItem<Cyritia.Main.Model.Order.Shipment>, IComparable, IComparable<Shipment>
	{
		/// <summary>
		/// Injected collaborators kept for the shipment's lifetime; the cache serves offices,
		/// vehicles, statuses, service types, trails and lifecycles, looked up by office id and
		/// key.
		/// </summary>
		protected readonly IResourceCreditingUnitListFactory _resourceCreditingUnitListFactory;
		protected readonly IShipmentExtraResourceFactory _shipmentExtraResourceFactory;
		protected readonly ICreditingCorrectionFactory _creditingCorrectionFactory;
		protected readonly Cyritia.Main.Common.CacheItems.Implementation.IFilteredListFactory _implementationFilteredListFactory;
		protected readonly IResourcePriceFactory _priceResourcePriceFactory;
		protected readonly IConsignmentInformationFactory _consignmentInformationFactory;
		protected readonly IResourceCreditingUnitManagerFactory _resourceCreditingUnitManagerFactory;
		protected readonly IWorkingSessionFactory _dataWorkingSessionFactory;
		protected readonly IPriceObjectFactory _pricePriceObjectFactory;
		protected readonly IShipmentFactory _dataShipmentFactory;
		protected readonly IResourceHelperFactory _resourceHelperFactory;
		protected readonly IObservableCollectionExFactory _observableCollectionExFactory;
		protected readonly IListBaseFactory _listBaseFactory;
		protected readonly Cyritia.Main.Common.CacheItems.ImplementationV2.IFilteredListFactory _implementationV2FilteredListFactory;
		protected readonly IReportItemBarCodeFactory _reportItemBarCodeFactory;
		protected readonly IAddressFactory _dataAddressFactory;
		protected readonly IDriverMessageAction _driverMessageAction;
		protected readonly ICache _cache;
		protected readonly IGlobalData _globalData;
		protected readonly IOrder _orderDataSource;
		protected readonly ICreditingCorrection _creditingCorrectionDataSource;
		protected readonly IPrice _priceDataSource;
		protected readonly IOrderDataStructure _orderDataStructureDataSource;
		protected readonly IDeliveryFactory _dataOrderDeliveryFactory;

		private int 
			_loadedSHI_SCO_Id, 
			_origSHI_OFF_Id_Resource,
			_origSHI_VHC_Id,
			_origSHI_EMP_Id,
			_origSHI_SCO_Id,
			_loadedSHI_DEL_Id_Consignment, 
			_loadedSHI_DEL_Id_StatisticsConsignment;

		private ResourceCrediting.CreditingCorrectionHelper.CreditingCorrection _activeCreditingCorrection;

		public bool ResetStatusAndResourceDueToUnconsign { get; set; } = false;

		private bool _dontAutoDispatch = false;

		/// <summary>
		/// Cached answer for ConsignmentInvoicedCredited; null means the delivery has not been
		/// asked yet.
		/// </summary>
		private bool? _consignmentInvoicedCredited;

		/// <summary>
		/// A null or non-Shipment argument compares as equal (0) instead of throwing.
		/// </summary>
		public int CompareTo(object o)
		{
			Shipment? shi = o as Shipment;
			if (shi != null)
				return CompareTo(shi);

			return 0;
		}

		/// <summary>
		/// Trashed shipments sort before live ones; when both have the same trashed state,
		/// SHI_Order decides. Example: trashed with order 5 against live with order 1 gives -1.
		/// </summary>
		public int CompareTo(Shipment shi)
		{
			if (this.SHI_Trashed && shi.SHI_Trashed == false)
				return -1;
			else if (this.SHI_Trashed == false && shi.SHI_Trashed == true)
				return 1;

			return this.SHI_Order.CompareTo(shi.SHI_Order);
		}



		public bool DontAutoDispatch
		{
			get { return _dontAutoDispatch; }
			set { _dontAutoDispatch = value; }
		}

		private bool _AutoDispatchKeepShipment = false;

		public bool AutoDispatchKeepShipment
		{
			get { return _AutoDispatchKeepShipment; }
			set 
			{ 
				_AutoDispatchKeepShipment = value; 
			}
		}


		/// <summary>
		/// Asks the delivery once and keeps the answer for later reads; a stored null is reported
		/// as true.
		/// </summary>
		public bool ConsignmentInvoicedCredited
		{
			get
			{
				if (_consignmentInvoicedCredited == null)
					_consignmentInvoicedCredited = Delivery.IsConsignmentInvoicedCredited(this.SHI_Id);

				return _consignmentInvoicedCredited ?? true;
			}
		}

		/// <summary>
		/// True only when a delivery with a nonzero office and service type exists and the
		/// shipment's status equals the end status of that service type's delivery lifecycle.
		/// </summary>
		internal bool IsAtEndingStatus
		{
			get
			{
				return (this.Delivery != null
					&& Delivery.OFF_Id != 0
					&& Delivery.DEL_PST_Id != 0
					&& this.SHI_STS_Id == _cache.ServiceTypes.GetSingle(Delivery.OFF_Id, Delivery.DEL_PST_Id, true).DeliveryLifeCycle.DLC_STS_Id_End);
			}
		}

		public string StatusName
		{
			get
			{
				switch (this.ProgressStatus)
				{
					case ProgressStatuses.Assigned: return "Assigned";
					case ProgressStatuses.CreditedClosed: return "Credited (closed)";
					case ProgressStatuses.CreditedOpen: return "Credited (open)";
					case ProgressStatuses.Free: return "Free";
					case ProgressStatuses.WorkStarted: return "Work started";
					default: return "-";
				}
			}
		}

		public bool TemporaryWorkStarted { get; set; } = false;

		/// <summary>
		/// Checks run in priority order: the temporary flag, then unsaved (id 0) as Free, any
		/// closed crediting unit, any unit with a nonzero SBI_Id, a status at or past the
		/// assignment status, any assigned resource id, and finally Free.
		/// </summary>
		public ProgressStatuses ProgressStatus
		{
			get
			{
				if (TemporaryWorkStarted)
					return ProgressStatuses.WorkStarted;

				if (SHI_Id == 0)
					return ProgressStatuses.Free;

				// Closed units get a full pass of their own before open ones, so one closed unit
				// wins even if an earlier unit is only open.
				foreach (ResourceCreditingUnit r in _resourceCreditingUnits)
				{
					if (r.SBP_Closed)
					{
						__progressStatus = ProgressStatuses.CreditedClosed;
						return __progressStatus;
					}
				}

				foreach (ResourceCreditingUnit r in _resourceCreditingUnits)
				{
					if (r.SBI_Id != 0)
					{
						__progressStatus = ProgressStatuses.CreditedOpen;
						return __progressStatus;
					}
				}


				// Delivery is read without a null check, so a saved shipment needs its parent
				// delivery set before this point.
				if (Delivery.OFF_Id != 0 && Delivery.DEL_PST_Id != 0)
				{
					var lifeCycle = _cache.ServiceTypes.GetSingle(Delivery.OFF_Id, Delivery.DEL_PST_Id, true);
					int statusId = SHI_STS_Id;
					// A shipment with no status yet is treated as being at the lifecycle's start
					// status.
					if (statusId == 0)
						statusId = lifeCycle.DeliveryLifeCycle.DLC_STS_Id_Start;


					var currentStatus = _cache.Statuses.GetSingle(OFF_Id, statusId, true);
					if (lifeCycle != null)
					{
						if (lifeCycle.DeliveryLifeCycle.STS_Id_Assignment != null)
						{
							var status = _cache.Statuses.GetSingle(lifeCycle.OFF_Id, lifeCycle.DeliveryLifeCycle.STS_Id_Assignment.Value, true);
							// Ordering is by STS_Order. Example: current status order 40 against
							// assignment order 30 gives WorkStarted; 20 falls through to the
							// resource check.
							if (currentStatus != null && status != null)
								if (currentStatus.STS_Order >= status.STS_Order)
								{
									__progressStatus = ProgressStatuses.WorkStarted;
									return __progressStatus;
								}
						}
					}
				}


				// Any one of the four resource ids being nonzero counts as assigned.
				if (SHI_EMP_Id != 0 || SHI_WSE_Id != 0 || SHI_SCO_Id != 0 || SHI_VHC_Id != 0)
				{
					__progressStatus = ProgressStatuses.Assigned;
					return __progressStatus;
				}

				__progressStatus = ProgressStatuses.Free;
				return __progressStatus;
			}
		}

		/// <summary>
		/// Holds the value ProgressStatus last computed, except for the temporary and unsaved early
		/// returns, which do not update it.
		/// </summary>
		private ProgressStatuses __progressStatus = ProgressStatuses.Free;

		/// <summary>
		/// Sums each crediting unit's standard price; a unit with a null price adds 0.
		/// </summary>
		public decimal ResourcePrice
		{
			get
			{
				decimal price = 0;
				foreach(var resource in ResourceCreditingUnits)
				{
					price += resource.PRI_PriceStandard ?? 0;
				}
				return price;
			}
		}

		/// <summary>
		/// Each of the following sums visits every crediting unit and adds one component of its
		/// price container in standard currency; the accumulator named fuelExtra holds whichever
		/// sum the property returns.
		/// </summary>
		public decimal ResourcePriceFuelExtra
		{
			get
			{
				decimal fuelExtra = 0;
				foreach (var resource in ResourceCreditingUnits)
				{
					fuelExtra += resource.ResourcePrice.SumFuelExtra(AbstractPriceContainer.PriceCurrency.Standard, true);
				}
				return fuelExtra;
			}
		}

		public decimal ResourcePriceWithoutFuelExtra
		{
			get
			{
				decimal fuelExtra = 0;
				foreach (var resource in ResourceCreditingUnits)
				{
					fuelExtra += resource.ResourcePrice.SumPriceWithoutFuelExtra(AbstractPriceContainer.PriceCurrency.Standard);
				}
				return fuelExtra;
			}
		}

		public decimal ResourcePriceCurrencyExtra
		{
			get
			{
				decimal fuelExtra = 0;
				foreach (var resource in ResourceCreditingUnits)
				{
					fuelExtra += resource.ResourcePrice.SumCurrencyExtra();
				}
				return fuelExtra;
			}
		}

		public decimal ResourcePriceWithoutCurrencyExtra
		{
			get
			{
				decimal fuelExtra = 0;
				foreach (var resource in ResourceCreditingUnits)
				{
					fuelExtra += resource.ResourcePrice.SumPriceWithoutCurrencyExtra(AbstractPriceContainer.PriceCurrency.Standard);
				}
				return fuelExtra;
			}
		}

		/// <summary>
		/// Flattens all units' price objects into a new array on each read, in unit order and then
		/// in each unit's price order.
		/// </summary>
		public PriceObject[] ResourcePriceObjects
		{
			get
			{
				List<PriceObject> l = new List<PriceObject>();


				foreach (var resource in ResourceCreditingUnits)
					l.AddRange(resource.ResourcePrice.Prices);

				return l.ToArray();
			}
		}

		/// <summary>
		/// Raises the change notification only when the text actually changes.
		/// </summary>
		public string CreditNotes
		{
			get { return _creditNotes; }
			set
			{
				if (_creditNotes != value)
				{
					_creditNotes = value;
					OnPropertyChanged("CreditNotes");
				}
			}
		}

		/// <summary>
		/// The delivery is the generic Parent; a parent of any other type reads as null.
		/// </summary>
		public Delivery Delivery
		{
			get { return Parent as Delivery; } 
			set { Parent = value; }
		}

		public override bool DataChanged
		{
			get { return base.DataChanged; }
			set
			{
				base.DataChanged = value;
			}
		}

		/// <summary>
		/// Writes the model flag and mirrors it into PriceDataChanged, so setting it true also
		/// invalidates every unit's price.
		/// </summary>
		private bool PriceChanged
		{
			get { return _model.PriceChanged; }
			set
			{
				_model.PriceChanged = value;
				PriceDataChanged = value;
			}
		}

		public override bool PriceDataChanged
		{
			get { return base.PriceDataChanged; }
			set
			{
				// Setting true marks every crediting unit as lacking a valid price; setting false
				// leaves the units as they are. ToList iterates a snapshot, not the live list.
				if (value == true)
				{
					foreach (var r in ResourceCreditingUnits.ToList())
					{
						r.RCU_HasValidPrice = false;                                
					}                         
				}

				base.PriceDataChanged = value;
			}
		}

		/// <summary>
		/// True as soon as one crediting unit has RCU_RCS_Id 3.
		/// </summary>
		public bool Credited
		{
			get
			{
				foreach (var r in ResourceCreditingUnits.ToList())
				{
					if (r.RCU_RCS_Id == 3)
						return true;
				}
				return false;
			}
		}

		private Address _addressFrom = null;
		/// <summary>
		/// Loads on first read only when nothing is cached and both the office and address id are
		/// nonzero; if the source returns null, the field stays null and the load is retried on the
		/// next read.
		/// </summary>
		public Address AddressFrom
		{
			get
			{
				if (_addressFrom == null && OFF_Id != 0 && SHI_ADR_Id_From != 0)
				{
					var m = _orderDataStructureDataSource.GetAddress(OFF_Id, SHI_ADR_Id_From);
					if (m != null)
						_addressFrom = _dataAddressFactory.Create(Delivery, this, this, m);
				}

				return _addressFrom;

			}

			// Keeps SHI_ADR_Id_From in step with the object, using 0 for null.
			set
			{
				if (_addressFrom != value)
				{
					_addressFrom = value;
					if (_addressFrom == null)
						SHI_ADR_Id_From = 0;
					else
						SHI_ADR_Id_From = _addressFrom.ADR_Id;


					OnPropertyChanged("AddressFrom");
				}
			}
		}
		private Address _addressTo = null;
		/// <summary>
		/// Same lazy load as AddressFrom. Unlike AddressFrom, the setter raises its notification
		/// even when the value is unchanged.
		/// </summary>
		public Address AddressTo
		{
			get
			{
				if (_addressTo == null && OFF_Id != 0 && SHI_ADR_Id_To != 0)
				{

					var m = _orderDataStructureDataSource.GetAddress(OFF_Id, SHI_ADR_Id_To);

					if (m != null)
						_addressTo = _dataAddressFactory.Create(Delivery, this, this, m);

				}

				return _addressTo;
			}
			set
			{
				if (_addressTo != value)
				{
					_addressTo = value;
					if (_addressTo == null)
						SHI_ADR_Id_To = 0;
					else
						SHI_ADR_Id_To = _addressTo.ADR_Id;
				}

				OnPropertyChanged("AddressTo");
			}
		}

		/// <summary>
		/// Set by the SHI_TRA_Id setter whenever the trail changes; nothing here resets it.
		/// </summary>
		bool _trailManuallySet = false;

		/// <summary>
		/// Key is the shipment type plus the number of earlier siblings, meaning live, deletable
		/// shipments of the same type with a lower SHI_Order. Example: two such siblings give
		/// "&lt;type&gt;-2". The sibling list is copied before iterating.
		/// </summary>
		public string ShipmentTypeForCache
		{
			get
			{
				var sty = SHI_STY_Id;
				int counter = 0;
				foreach (Shipment shi in new List<Shipment>(Delivery.Shipments))
				{
					if (shi != this && !shi.SHI_Trashed && shi.CanBeDeleted && sty == shi.SHI_STY_Id && shi.SHI_Order < SHI_Order)
						counter++;
				}

				return sty.ToString() + "-" + counter.ToString();
			}
		}




		  // -----------------------------
		 // Resource Crediting Units
		// -----------------------------

		private Lists.ResourceCreditingUnitList _resourceCreditingUnits;
		private Lists.ListBase<ShipmentExtraResource> _extraResources;
		private ObservableCollectionEx<DeliveryLog> _deliveryLogs;
		private ObservableCollectionEx<ResourceCrediting.CreditingCorrectionHelper.CreditingCorrection> _creditingCorrections;

		private readonly IResourceHelper _resourceHelper;

		private decimal _costFuelExtra = 0;
		private decimal _costExtras = 0;
		private decimal _costExtrasFuelExtra = 0;

		public Guid tmpGuid;




		private string _baseUri;

		private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Route, Model.Cache.Route> _routes = null;

		private int _currentDLC_Id = 0;

		private List<SimpleCoordinate> _wayPoints = null;
		private List<SimpleCoordinate> _gisProviderWayPoints = null;

		private bool _readyForDirectDispatch = false;

		private List<Delivery.EmissionCalculationComponent> _emissionEstimateTooltip;
		private bool _emissionToolTipCalculated = false;

		private int? _manuallySetEMP_Id;
		private int? _manuallySetVHC_Id;



		private ConsignmentType _consignmentType = null;

		private int _consignmentDataFromDEL_Id;
		private int _consignmentEmissionFromDEL_Id;
		private int _consignmentCNT_Id;
		private decimal _consignmentIncomes = 0;
		private decimal _consignmentCosts = 0;

		private Model.Order.ConsignmentEmission _consignmentEmission;

		private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Currency, Model.Cache.Currency> _currencies;
		private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Trail, Model.Cache.Trail> _trails;
		private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<TaxRate, Model.Cache.TaxRate> _taxRates;
		private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<PriceServiceType, Model.Cache.PriceServiceType> _serviceTypes;
		private Cyritia.Main.Common.CacheItems.ImplementationV2.FilteredList<Region, Model.Cache.Region> _regions;
		private Cyritia.Main.Common.CacheItems.Implementation.FilteredList<TripCostGroup> _tripCostGroups;



		private ICommand _newCreditingCorrectionCommand;
		private ICommand _deleteCreditingCorrectionCommand;
		private ICommand _saveCreditingCorrectionCommand;
		private ICommand _getCreditingCorrectionTakePriceCommand;
		private ICommand _getCreditingCorrectionGivePriceCommand;

		/// <summary>
		/// Runs only when the delivery applies actions, vehicle-type override is on, and both the
		/// resource office and vehicle are set. The delivery's price vehicle type is replaced when
		/// the vehicle's type is nonzero, differs, exists in the price list and the user confirms.
		/// The question comes last in the condition, so it is asked only when every other test
		/// passes.
		/// </summary>
		private void ChangePriceVehicleType()
		{
			if (this.Delivery == null || Delivery.Settings.ApplyActions == false)
				return;


			if (Delivery.Settings.OverrideVehicleTypeWhenChangingVehicle == true && SHI_OFF_Id_Resource != 0 && SHI_VHC_Id != 0)
			{
				var v = _cache.Vehicles.GetSingle(SHI_OFF_Id_Resource, SHI_VHC_Id, true);
				if (v != null && v.VHC_PVT_Id != 0 && v.VHC_PVT_Id != this.Delivery.DEL_PVT_Id
					&& this.Delivery.PriceListHelper.VehicleTypeExists(v.VHC_PVT_Id) && this.Delivery.OnUserQuestion(UserQuestion.QuestionTypes.UseVehicleType, ""))
					this.Delivery.DEL_PVT_Id = v.VHC_PVT_Id;

			}
		}

		#region ITransferObject

		/// <summary>
		/// The generic transfer id is the shipment id itself.
		/// </summary>
		public override int XXX_Id
		{
			get { return this.SHI_Id; }
			set { this.SHI_Id = value; }
		}

		#endregion


		#region IModelObject

		/// <summary>
		/// Also notifies Office, which depends on the office id.
		/// </summary>
		public override int OFF_Id 
		{ 
			get { return _model.OFF_Id;  } 
			set
			{
				if(_model.OFF_Id != value)
				{
					_model.OFF_Id = value;
					this.DataChanged = true;
					OnPropertyChanged("OFF_Id");
					OnPropertyChanged("Office");
				}
			}
		}

		public int SHI_Id
		{
			get { return _model.SHI_Id; }
			set
			{
				if (_model.SHI_Id != value)
				{
					_model.SHI_Id = value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_Id");
				}
			}
		}

		public int SHI_DEL_Id
		{
			get { return _model.SHI_DEL_Id; }
			set
			{
				if (_model.SHI_DEL_Id != value)
				{
					_model.SHI_DEL_Id = value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_DEL_Id");
				}
			}
		}

		/// <summary>
		/// A consignment change marks the price as changed, which invalidates unit prices, and
		/// clears the cached consignment type so it is resolved again.
		/// </summary>
		public int SHI_DEL_Id_Consignment
		{
			get { return _model.SHI_DEL_Id_Consignment; }
			set
			{
				if (_model.SHI_DEL_Id_Consignment != value)
				{
					_model.SHI_DEL_Id_Consignment = value;
					this.PriceChanged = true;
					this.DataChanged = true;
					OnPropertyChanged("SHI_DEL_Id_Consignment");
					OnPropertyChanged("IsDispatchingConsigned");


					_consignmentType = null;
				}
			}
		}

		public int SHI_DEL_Id_StatisticsConsignment
		{
			get { return _model.SHI_DEL_Id_StatisticsConsignment; }
			set
			{
				if (_model.SHI_DEL_Id_StatisticsConsignment != value)
				{
					_model.SHI_DEL_Id_StatisticsConsignment = value;
					this.PriceChanged = true;
					this.DataChanged = true;
					OnPropertyChanged("SHI_DEL_Id_StatisticsConsignment");
					OnPropertyChanged("IsStatisticsConsigned");
				}
			}
		}

		/// <summary>
		/// The office base URL is fetched once, with trailing slashes trimmed, and cached. The QR
		/// payload is "SHI_Id=..;OFF_Id=..;STS_Id=" followed by the lifecycle's pickup status,
		/// passed with the "Status/?data=" path.
		/// </summary>
		public string StatusPickupUpdateLink
		{
			get
			{
				if (string.IsNullOrEmpty(_baseUri))
					_baseUri = _cache.Offices.GetSingle(this.OFF_Id).OFF_InternetBaseUrl.TrimEnd('/');

				string tmp = "Status/?data=";
				var rib = _reportItemBarCodeFactory.Create(OFF_Id);
				string uriPickup = rib.GetUriForQR($"SHI_Id={this.SHI_Id};OFF_Id={this.OFF_Id};STS_Id={_cache.DeliveryLifeCycles.GetSingle(this.OFF_Id, this.DLC_Id, true).STS_Id_Pickup}", _baseUri, "", tmp);

				return uriPickup;
			}
		}

		/// <summary>
		/// Same as the pickup link, but the payload carries the lifecycle's delivery status.
		/// </summary>
		public string StatusDeliveryUpdateLink
		{
			get
			{
				if (string.IsNullOrEmpty(_baseUri))
					_baseUri = _cache.Offices.GetSingle(this.OFF_Id).OFF_InternetBaseUrl.TrimEnd('/');

				string tmp = "Status/?data=";
				var rib = _reportItemBarCodeFactory.Create(OFF_Id);
				string uriDelivery = rib.GetUriForQR($"SHI_Id={this.SHI_Id};OFF_Id={this.OFF_Id};STS_Id={_cache.DeliveryLifeCycles.GetSingle(this.OFF_Id, this.DLC_Id, true).STS_Id_Delivery}", _baseUri, "", tmp);

				return uriDelivery;
			}
		}

		public int SHI_STS_Id
		{
			get { return _model.SHI_STS_Id; }
			set
			{
				if (_model.SHI_STS_Id != value)
				{
					_model.SHI_STS_Id = value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_STS_Id");
					OnPropertyChanged("STS_Name");
				}
			}
		}

		/// <summary>
		/// Stored as an int in the model and exposed as the shipment type enum; the label
		/// properties depend on it.
		/// </summary>
		public Model.Tables.STY_ShipmentType SHI_STY_Id
		{
			get { return (Model.Tables.STY_ShipmentType)_model.SHI_STY_Id; }
			set
			{
				if (_model.SHI_STY_Id != (int)value)
				{
					_model.SHI_STY_Id = (int)value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_STY_Id");
					OnPropertyChanged("ShipmentLabel");
					OnPropertyChanged("ShipmentLabelTooltip");
				}
			}
		}



		public int SHI_ADR_Id_From
		{
			get { return _model.SHI_ADR_Id_From; }
			set
			{
				if (_model.SHI_ADR_Id_From != value)
				{

					_model.SHI_ADR_Id_From = value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_ADR_Id_From");
				}
			}
		}

		public int SHI_ADR_Id_To
		{
			get { return _model.SHI_ADR_Id_To; }
			set
			{
				if (_model.SHI_ADR_Id_To != value)
				{

					_model.SHI_ADR_Id_To = value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_ADR_Id_To");
				}
			}
		}

		/// <summary>
		/// The resource setters are private. Each flags data, price and resource changes only on a
		/// real change, but always assigns the value to the resource helper so it matches even
		/// after a no-op call.
		/// </summary>
		public int SHI_OFF_Id_Resource
		{
			get { return _model.SHI_OFF_Id_Resource; }
			private set
			{
				if (_model.SHI_OFF_Id_Resource != value)
				{
					_model.SHI_OFF_Id_Resource = value;
					this.DataChanged = true;
					this.PriceDataChanged = true;
					this.ResourceChanged = true;
					OnPropertyChanged("SHI_OFF_Id_Resource");
				}

				_resourceHelper.OFF_Id_Resource = value;
			}
		}

		public int SHI_EMP_Id
		{
			get { return _model.SHI_EMP_Id; }
			private set
			{
				if (_model.SHI_EMP_Id != value)
				{
					_model.SHI_EMP_Id = value;
					this.DataChanged = true;
					this.PriceDataChanged = true;
					this.ResourceChanged = true;
					OnPropertyChanged("SHI_EMP_Id");
				}

				_resourceHelper.EMP_Id = value;
			}
		}

		/// <summary>
		/// Unlike the other resource ids, the WSE id does not mark the price as changed.
		/// </summary>
		public int SHI_WSE_Id
		{
			get { return _model.SHI_WSE_Id; }
			private set
			{
				if (_model.SHI_WSE_Id != value)
				{
					_model.SHI_WSE_Id = value;
					this.DataChanged = true;
					this.ResourceChanged = true;
					OnPropertyChanged("SHI_WSE_Id");
				}

				_resourceHelper.WSE_Id = value;
			}
		}

		/// <summary>
		/// SCO and vehicle changes also invalidate the emission estimate.
		/// </summary>
		public int SHI_SCO_Id
		{
			get { return _model.SHI_SCO_Id; }
			private set
			{
				if (_model.SHI_SCO_Id != value)
				{
					_model.SHI_SCO_Id = value;
					this.DataChanged = true;
					this.PriceDataChanged = true;
					this.ResourceChanged = true;
					this.EmissionEstimateDataChanged = true;
					OnPropertyChanged("SHI_SCO_Id");
				}

				_resourceHelper.SCO_Id = value;
			}
		}

		public int SHI_VHC_Id
		{
			get { return _model.SHI_VHC_Id; }
			private set
			{
				if (_model.SHI_VHC_Id != value)
				{
					_model.SHI_VHC_Id = value;
					this.DataChanged = true;
					this.PriceDataChanged = true;
					this.ResourceChanged = true;
					this.EmissionEstimateDataChanged = true;
					OnPropertyChanged("SHI_VHC_Id");

					// The vehicle action runs after the notification, and only on an actual
					// change.
					this.SHI_VHC_Id_Action(false);
				}

				_resourceHelper.VHC_Id = value;
			}
		}

		/// <summary>
		/// A trailer change flags data and resources but not the price.
		/// </summary>
		public int SHI_VHC_Id_Trailer
		{
			get { return _model.SHI_VHC_Id_Trailer; }
			set
			{
				if (_model.SHI_VHC_Id_Trailer != value)
				{
					_model.SHI_VHC_Id_Trailer = value;
					this.DataChanged = true;
					this.ResourceChanged = true;
					OnPropertyChanged("SHI_VHC_Id_Trailer");
				}

				_resourceHelper.VHC_Id_Trailer = value;
			}
		}


		/// <summary>
		/// A zero route office falls back to the shipment's own office.
		/// </summary>
		public int SHI_ROU_OFF_Id
		{
			get
			{
				if (_model.SHI_ROU_OFF_Id != 0)
				{
					return _model.SHI_ROU_OFF_Id;
				}
				else
				{
					return this.OFF_Id;
				}
			}
			private set
			{
				if (_model.SHI_ROU_OFF_Id != value)
				{
					_model.SHI_ROU_OFF_Id = value;
					this.DataChanged = true;
					this.RouteChanged = true;
					OnPropertyChanged("SHI_ROU_OFF_Id");
				}
			}
		}

		public int SHI_ROU_Id
		{
			get { return _model.SHI_ROU_Id; }
			set
			{
				if (_model.SHI_ROU_Id != value)
				{
					_model.SHI_ROU_Id = value;
					this.DataChanged = true;
					this.RouteChanged = true;
					OnPropertyChanged("SHI_ROU_Id");
					OnPropertyChanged("ROU_Name");
				}
			}
		}

		/// <summary>
		/// Pins the route office to the shipment's office, then sets the route id. Example: route
		/// office 7, shipment office 3, same route id: the office becomes 3, but SHI_ROU_Id sees no
		/// change, so DataChanged and RouteChanged are not raised.
		/// </summary>
		public int SHI_ROU_Id_OFF_Id_Default
		{
			get
			{
				return _model.SHI_ROU_Id;
			}
			set
			{
				if ((_model.SHI_ROU_Id != value) || (_model.SHI_ROU_OFF_Id != this.OFF_Id))
				{
					_model.SHI_ROU_OFF_Id = this.OFF_Id;
					SHI_ROU_Id = value;
				}
			}
		}

		/// <summary>
		/// Changing the resource pricing service type routes through PriceChanged, so unit prices
		/// are invalidated.
		/// </summary>
		public int SHI_PST_Id_ResourcePricing
		{
			get { return _model.SHI_PST_Id_ResourcePricing; }
			set
			{
				if (_model.SHI_PST_Id_ResourcePricing != value)
				{
					_model.SHI_PST_Id_ResourcePricing = value;
					this.DataChanged = true;
					this.PriceChanged = true;
					OnPropertyChanged("SHI_PST_Id_ResourcePricing");
					OnPropertyChanged("PriceServiceTypeResourcePricing");
				}
			}
		}

		public int SHI_REG_Id
		{
			get { return _model.SHI_REG_Id; }
			set
			{
				if (_model.SHI_REG_Id != value)
				{
					_model.SHI_REG_Id = value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_REG_Id");
					OnPropertyChanged("Region");
				}
			}
		}

		/// <summary>
		/// A currency change also refreshes the properties that derive currency codes from it.
		/// </summary>
		public int SHI_CUR_Id
		{
			get { return _model.SHI_CUR_Id; }
			set
			{
				if (_model.SHI_CUR_Id != value)
				{
					_model.SHI_CUR_Id = value;
					this.DataChanged = true;
					this.PriceDataChanged = true;
					OnPropertyChanged("SHI_CUR_Id");
					OnPropertyChanged("SHI_StandardCurrencyCode");
					OnPropertyChanged("SHI_ResourceCurrencyCode");
					OnPropertyChanged("SHI_CurrencyNotSet");
				}
			}
		}

		public int SHI_TAX_Id
		{
			get { return _model.SHI_TAX_Id; }
			set
			{
				if (_model.SHI_TAX_Id != value)
				{
					_model.SHI_TAX_Id = value;
					this.DataChanged = true;
					this.PriceDataChanged = true;
					OnPropertyChanged("SHI_TAX_Id");
					OnPropertyChanged("TaxRate");
				}
			}
		}

		/// <summary>
		/// Any change here marks the trail as set by hand.
		/// </summary>
		public int SHI_TRA_Id
		{
			get { return _model.SHI_TRA_Id; }
			set
			{
				if (_model.SHI_TRA_Id != value)
				{
					_model.SHI_TRA_Id = value;
					this.DataChanged = true;
					this.PriceDataChanged = true;
					_trailManuallySet = true;
					OnPropertyChanged("SHI_TRA_Id");
					OnPropertyChanged("SHI_Trail");
				}
			}
		}

		/// <summary>
		/// Empty string when no trail is set; null when the cache has no entry for the id.
		/// </summary>
		public string SHI_Trail
		{
			get
			{
				if (SHI_TRA_Id != 0)
				{
					return _cache.Trails.GetSingle(OFF_Id, SHI_TRA_Id, true)?.Name;
				}
				else
				{
					return "";
				}

			}
		}



		/// <summary>
		/// Unlike the other setters, this one does not set DataChanged; it only refreshes the
		/// ferry-related properties.
		/// </summary>
		public int SHI_FBO_Id
		{
			get { return _model.SHI_FBO_Id; }
			set
			{
				if (_model.SHI_FBO_Id != value)
				{
					_model.SHI_FBO_Id = value;
					OnPropertyChanged("SHI_FBO_Id");
					OnPropertyChanged("FerryBooking");
					OnPropertyChanged("ConnectedToFerry");
					OnPropertyChanged("FerryDepartureInformation");
				}
			}
		}

		/// <summary>
		/// Also sets LockedChanged alongside DataChanged.
		/// </summary>
		public bool SHI_Locked
		{
			get { return _model.SHI_Locked; }
			internal set
			{
				if (_model.SHI_Locked != value)
				{
					_model.SHI_Locked = value;
					this.DataChanged = true;
					this.LockedChanged = true;
					OnPropertyChanged("SHI_Locked");
				}
			}
		}

		/// <summary>
		/// On change, notifies listeners, raises the delete-changed event, and then runs the
		/// trashed action, in that order.
		/// </summary>
		public bool SHI_Trashed
		{
			get { return _model.SHI_Trashed; }
			internal set
			{
				if (_model.SHI_Trashed != value)
				{
					_model.SHI_Trashed = value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_Trashed");
					OnPropertyChanged("ResourceMissing");
					this.OnDeleteChanged();

					this.SHI_Trashed_Action(false);
				}
			}
		}

		public bool SHI_Problem
		{
			get { return _model.SHI_Problem; }
			set
			{
				if (_model.SHI_Problem != value)
				{
					_model.SHI_Problem = value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_Problem");
				}
			}
		}

		/// <summary>
		/// The validity flag feeds the shipment label and tooltip, so both are refreshed.
		/// </summary>
		public bool SHI_ValidOrder
		{
			get { return _model.SHI_ValidOrder; }
			set
			{
				if (_model.SHI_ValidOrder != value)
				{
					_model.SHI_ValidOrder = value;
					this.DataChanged = true;
					OnPropertyChanged("SHI_ValidOrder");
					OnPropertyChanged("ShipmentLabel");
					OnPropertyChanged("ShipmentLabelTooltip");
				}
			}
		}
		#endregion
	}
}
