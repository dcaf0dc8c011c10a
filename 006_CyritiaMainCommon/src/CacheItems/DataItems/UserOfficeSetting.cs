/*
 * Holds cached data items for per-user office settings, vehicle and vehicle-type capacities and
 * delivery options, and weight rounding rules. Every property has a private setter that stores the
 * value and raises a change notification only when the new value differs from the stored one, so
 * reloading equal values raises nothing. Each class is filled by a Load method, from a model
 * object for UserOfficeSetting and from a DataRow for the rest, after its fetch method pulls rows
 * through the ICache data source by office id and optional parent or id filters. The four link
 * classes keep an injected ICache and resolve the referenced capacity type or delivery option on
 * every property read, using the OFF_Id and foreign id that Load stored. WeightRoundingRule adds
 * ordering by weight threshold and the rounding arithmetic.
 */
using Cyritia.Main.Server.Interfaces;

namespace Cyritia.Main.Common.CacheItems.DataItems
{
	/// <summary>
	/// Wraps a Model.Cache.UserOfficeSetting held in the base class's _model. Only the id and user
	/// id live in the base Id and ParentId; every other property reads and writes the _model fields
	/// directly. Changing a property through this class therefore changes that model object too.
	/// </summary>
	public class UserOfficeSetting : CacheItems.ImplementationV2.CacheItem<Model.Cache.UserOfficeSetting>
	{
		/// <summary>
		/// Backed by the base Id, not by _model, so Load copies model.Id here explicitly.
		/// </summary>
		public int UOS_Id
		{
			get { return this.Id; }
			private set { if (Id != value) { Id = value; this.OnPropertyChanged(nameof(UOS_Id)); } }
		}

		/// <summary>
		/// Backed by the base ParentId, which makes the user id the parent key for parent-filtered
		/// lookups.
		/// </summary>
		public int UOS_USR_Id
		{
			get { return this.ParentId; }
			private set { if (ParentId != value) { ParentId = value; this.OnPropertyChanged(nameof(UOS_USR_Id)); } }
		}

		/// <summary>
		/// From here on each setter compares against the _model field before writing, so only a
		/// real change updates the model and raises OnPropertyChanged.
		/// </summary>
		public int UOS_OSE_Id
		{
			get { return _model.UOS_OSE_Id; }
			private set { if (_model.UOS_OSE_Id != value) { _model.UOS_OSE_Id = value; this.OnPropertyChanged(nameof(UOS_OSE_Id)); } }
		}

		public int UOS_HUB_Id
		{
			get { return _model.UOS_HUB_Id; }
			private set { if (_model.UOS_HUB_Id != value) { _model.UOS_HUB_Id = value; this.OnPropertyChanged(nameof(UOS_HUB_Id)); } }
		}

		public int UOS_SWG_Id
		{
			get { return _model.UOS_SWG_Id; }
			private set { if (_model.UOS_SWG_Id != value) { _model.UOS_SWG_Id = value; this.OnPropertyChanged(nameof(UOS_SWG_Id)); } }
		}

		public int UOS_SFI_Id
		{
			get { return _model.UOS_SFI_Id; }
			private set { if (_model.UOS_SFI_Id != value) { _model.UOS_SFI_Id = value; this.OnPropertyChanged(nameof(UOS_SFI_Id)); } }
		}

		public int UOS_OCS_Id_Order
		{
			get { return _model.UOS_OCS_Id_Order; }
			private set { if (_model.UOS_OCS_Id_Order != value) { _model.UOS_OCS_Id_Order = value; this.OnPropertyChanged(nameof(UOS_OCS_Id_Order)); } }
		}

		public int UOS_OCS_Id_Consolidation
		{
			get { return _model.UOS_OCS_Id_Consolidation; }
			private set { if (_model.UOS_OCS_Id_Consolidation != value) { _model.UOS_OCS_Id_Consolidation = value; this.OnPropertyChanged(nameof(UOS_OCS_Id_Consolidation)); } }
		}

		public int UOS_OCS_Id_PriceItemCost
		{
			get { return _model.UOS_OCS_Id_PriceItemCost; }
			private set { if (_model.UOS_OCS_Id_PriceItemCost != value) { _model.UOS_OCS_Id_PriceItemCost = value; this.OnPropertyChanged(nameof(UOS_OCS_Id_PriceItemCost)); } }
		}

		public int UOS_OCS_Id_Consignment
		{
			get { return _model.UOS_OCS_Id_Consignment; }
			private set { if (_model.UOS_OCS_Id_Consignment != value) { _model.UOS_OCS_Id_Consignment = value; this.OnPropertyChanged(nameof(UOS_OCS_Id_Consignment)); } }
		}

		public int UOS_OCS_Id_Shipment
		{
			get { return _model.UOS_OCS_Id_Shipment; }
			private set { if (_model.UOS_OCS_Id_Shipment != value) { _model.UOS_OCS_Id_Shipment = value; this.OnPropertyChanged(nameof(UOS_OCS_Id_Shipment)); } }
		}

		public int UOS_REG_Id
		{
			get { return _model.UOS_REG_Id; }
			private set { if (_model.UOS_REG_Id != value) { _model.UOS_REG_Id = value; this.OnPropertyChanged(nameof(UOS_REG_Id)); } }
		}

		/// <summary>
		/// String != compares by value in C#, so an equal text raises nothing, but null and an
		/// empty string count as different and do raise a notification.
		/// </summary>
		public string UOS_DispatchRegions
		{
			get { return _model.UOS_DispatchRegions; }
			private set { if (_model.UOS_DispatchRegions != value) { _model.UOS_DispatchRegions = value; this.OnPropertyChanged(nameof(UOS_DispatchRegions)); } }
		}

		public int UOS_ROS_Id
		{
			get { return _model.UOS_ROS_Id; }
			private set { if (_model.UOS_ROS_Id != value) { _model.UOS_ROS_Id = value; this.OnPropertyChanged(nameof(UOS_ROS_Id)); } }
		}

		/// <summary>
		/// Decimal != compares numeric value, not scale: replacing 52.10 with 52.1 is not a change,
		/// so the stored scale stays and no notification fires.
		/// </summary>
		public decimal UOS_Latitude
		{
			get { return _model.UOS_Latitude; }
			private set { if (_model.UOS_Latitude != value) { _model.UOS_Latitude = value; this.OnPropertyChanged(nameof(UOS_Latitude)); } }
		}

		public decimal UOS_Longitude
		{
			get { return _model.UOS_Longitude; }
			private set { if (_model.UOS_Longitude != value) { _model.UOS_Longitude = value; this.OnPropertyChanged(nameof(UOS_Longitude)); } }
		}

		public decimal UOS_ZoomLevel
		{
			get { return _model.UOS_ZoomLevel; }
			private set { if (_model.UOS_ZoomLevel != value) { _model.UOS_ZoomLevel = value; this.OnPropertyChanged(nameof(UOS_ZoomLevel)); } }
		}

		public string UOS_FreightBillPrinter
		{
			get { return _model.UOS_FreightBillPrinter; }
			private set { if (_model.UOS_FreightBillPrinter != value) { _model.UOS_FreightBillPrinter = value; this.OnPropertyChanged(nameof(UOS_FreightBillPrinter)); } }
		}

		public string UOS_PackageLabelPrinter
		{
			get { return _model.UOS_PackageLabelPrinter; }
			private set { if (_model.UOS_PackageLabelPrinter != value) { _model.UOS_PackageLabelPrinter = value; this.OnPropertyChanged(nameof(UOS_PackageLabelPrinter)); } }
		}

		public string UOS_AssignmentListPrinter
		{
			get { return _model.UOS_AssignmentListPrinter; }
			private set { if (_model.UOS_AssignmentListPrinter != value) { _model.UOS_AssignmentListPrinter = value; this.OnPropertyChanged(nameof(UOS_AssignmentListPrinter)); } }
		}

		public bool UOS_RegionNone
		{
			get { return _model.UOS_RegionNone; }
			private set { if (_model.UOS_RegionNone != value) { _model.UOS_RegionNone = value; this.OnPropertyChanged(nameof(UOS_RegionNone)); } }
		}

		public bool UOS_CenterResource
		{
			get { return _model.UOS_CenterResource; }
			private set { if (_model.UOS_CenterResource != value) { _model.UOS_CenterResource = value; this.OnPropertyChanged(nameof(UOS_CenterResource)); } }
		}

		public bool UOS_DispatchMapShowAddressSortOrder
		{
			get { return _model.UOS_DispatchMapShowAddressSortOrder; }
			private set { if (_model.UOS_DispatchMapShowAddressSortOrder != value) { _model.UOS_DispatchMapShowAddressSortOrder = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowAddressSortOrder)); } }
		}

		public bool UOS_DispatchMapShowAddressDescr
		{
			get { return _model.UOS_DispatchMapShowAddressDescr; }
			private set { if (_model.UOS_DispatchMapShowAddressDescr != value) { _model.UOS_DispatchMapShowAddressDescr = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowAddressDescr)); } }
		}

		public bool UOS_DispatchMapShowAddressLines
		{
			get { return _model.UOS_DispatchMapShowAddressLines; }
			private set { if (_model.UOS_DispatchMapShowAddressLines != value) { _model.UOS_DispatchMapShowAddressLines = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowAddressLines)); } }
		}

		public bool UOS_DispatchMapShowAddressDelayIndicators
		{
			get { return _model.UOS_DispatchMapShowAddressDelayIndicators; }
			private set { if (_model.UOS_DispatchMapShowAddressDelayIndicators != value) { _model.UOS_DispatchMapShowAddressDelayIndicators = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowAddressDelayIndicators)); } }
		}

		public bool UOS_DispatchMapShowAddressEta
		{
			get { return _model.UOS_DispatchMapShowAddressEta; }
			private set { if (_model.UOS_DispatchMapShowAddressEta != value) { _model.UOS_DispatchMapShowAddressEta = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowAddressEta)); } }
		}

		public bool UOS_DispatchMapShowAddressPickupDeliveryIndicators
		{
			get { return _model.UOS_DispatchMapShowAddressPickupDeliveryIndicators; }
			private set { if (_model.UOS_DispatchMapShowAddressPickupDeliveryIndicators != value) { _model.UOS_DispatchMapShowAddressPickupDeliveryIndicators = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowAddressPickupDeliveryIndicators)); } }
		}

		public bool UOS_DispatchMapShowAssignedShipments
		{
			get { return _model.UOS_DispatchMapShowAssignedShipments; }
			private set { if (_model.UOS_DispatchMapShowAssignedShipments != value) { _model.UOS_DispatchMapShowAssignedShipments = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowAssignedShipments)); } }
		}

		public bool UOS_DispatchMapShowPrePlannedShipments
		{
			get { return _model.UOS_DispatchMapShowPrePlannedShipments; }
			private set { if (_model.UOS_DispatchMapShowPrePlannedShipments != value) { _model.UOS_DispatchMapShowPrePlannedShipments = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowPrePlannedShipments)); } }
		}

		public bool UOS_DispatchMapShowShipmentSuggestions
		{
			get { return _model.UOS_DispatchMapShowShipmentSuggestions; }
			private set { if (_model.UOS_DispatchMapShowShipmentSuggestions != value) { _model.UOS_DispatchMapShowShipmentSuggestions = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowShipmentSuggestions)); } }
		}

		public bool UOS_DispatchMapShowOnlyTodaysShipments
		{
			get { return _model.UOS_DispatchMapShowOnlyTodaysShipments; }
			private set { if (_model.UOS_DispatchMapShowOnlyTodaysShipments != value) { _model.UOS_DispatchMapShowOnlyTodaysShipments = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowOnlyTodaysShipments)); } }
		}

		public bool UOS_DispatchMapShowSelectedShipments
		{
			get { return _model.UOS_DispatchMapShowSelectedShipments; }
			private set { if (_model.UOS_DispatchMapShowSelectedShipments != value) { _model.UOS_DispatchMapShowSelectedShipments = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowSelectedShipments)); } }
		}

		public bool UOS_DispatchMapShowShipmentsWithoutResource
		{
			get { return _model.UOS_DispatchMapShowShipmentsWithoutResource; }
			private set { if (_model.UOS_DispatchMapShowShipmentsWithoutResource != value) { _model.UOS_DispatchMapShowShipmentsWithoutResource = value; this.OnPropertyChanged(nameof(UOS_DispatchMapShowShipmentsWithoutResource)); } }
		}

		/// <summary>
		/// Stored and compared as a plain string; this class does not read or parse its content.
		/// </summary>
		public string UOS_ClientUIState
		{
			get { return _model.UOS_ClientUIState; }
			private set { if (_model.UOS_ClientUIState != value) { _model.UOS_ClientUIState = value; this.OnPropertyChanged(nameof(UOS_ClientUIState)); } }
		}


		/// <summary>
		/// Passes the office id and both optional filter lists straight to the data source without
		/// checking or changing them.
		/// </summary>
		public override List<Model.Cache.ResultContainer> GetData(Server.Interfaces.ICache cacheDataSource, int OFF_Id, List<int>? parentIds, List<int>? ids)
		{
			return cacheDataSource.GetUserOfficeSettings(OFF_Id, parentIds, ids);
		}

		/// <summary>
		/// OFF_Id is set first, then the ids, then every _model-backed field. Each assignment goes
		/// through its private setter, so a Load raises one notification for each field whose value
		/// actually changed.
		/// </summary>
		public override void Load(Model.Cache.UserOfficeSetting model)
		{
			this.OFF_Id = model.OFF_Id;
			UOS_Id = model.Id;
			UOS_USR_Id = model.ParentId;
			UOS_OSE_Id = model.UOS_OSE_Id;
			UOS_HUB_Id = model.UOS_HUB_Id;
			UOS_SWG_Id = model.UOS_SWG_Id;
			UOS_SFI_Id = model.UOS_SFI_Id;
			UOS_OCS_Id_Order = model.UOS_OCS_Id_Order;
			UOS_OCS_Id_Consolidation = model.UOS_OCS_Id_Consolidation;
			UOS_OCS_Id_PriceItemCost = model.UOS_OCS_Id_PriceItemCost;
			UOS_OCS_Id_Consignment = model.UOS_OCS_Id_Consignment;
			UOS_OCS_Id_Shipment = model.UOS_OCS_Id_Shipment;
			UOS_REG_Id = model.UOS_REG_Id;
			UOS_DispatchRegions = model.UOS_DispatchRegions;
			UOS_ROS_Id = model.UOS_ROS_Id;
			UOS_Latitude = model.UOS_Latitude;
			UOS_Longitude = model.UOS_Longitude;
			UOS_ZoomLevel = model.UOS_ZoomLevel;
			UOS_FreightBillPrinter = model.UOS_FreightBillPrinter;
			UOS_PackageLabelPrinter = model.UOS_PackageLabelPrinter;
			UOS_AssignmentListPrinter = model.UOS_AssignmentListPrinter;
			UOS_RegionNone = model.UOS_RegionNone;
			UOS_CenterResource = model.UOS_CenterResource;
			UOS_DispatchMapShowAddressSortOrder = model.UOS_DispatchMapShowAddressSortOrder;
			UOS_DispatchMapShowAddressDescr = model.UOS_DispatchMapShowAddressDescr;
			UOS_DispatchMapShowAddressLines = model.UOS_DispatchMapShowAddressLines;
			UOS_DispatchMapShowAddressDelayIndicators = model.UOS_DispatchMapShowAddressDelayIndicators;
			UOS_DispatchMapShowAddressEta = model.UOS_DispatchMapShowAddressEta;
			UOS_DispatchMapShowAddressPickupDeliveryIndicators = model.UOS_DispatchMapShowAddressPickupDeliveryIndicators;
			UOS_DispatchMapShowAssignedShipments = model.UOS_DispatchMapShowAssignedShipments;
			UOS_DispatchMapShowPrePlannedShipments = model.UOS_DispatchMapShowPrePlannedShipments;
			UOS_DispatchMapShowShipmentSuggestions = model.UOS_DispatchMapShowShipmentSuggestions;
			UOS_DispatchMapShowOnlyTodaysShipments = model.UOS_DispatchMapShowOnlyTodaysShipments;
			UOS_DispatchMapShowSelectedShipments = model.UOS_DispatchMapShowSelectedShipments;
			UOS_DispatchMapShowShipmentsWithoutResource = model.UOS_DispatchMapShowShipmentsWithoutResource;
			UOS_ClientUIState = model.UOS_ClientUIState;
		}

		/// <summary>
		/// Changes only the value held here and in _model, with a notification. Nothing in this
		/// class writes it to the data source, and a later Load overwrites it with the model's zoom
		/// level.
		/// </summary>
		public void SetTempZoomLevel(decimal value)
		{
			UOS_ZoomLevel = value;
		}

		/// <summary>
		/// Same as SetTempZoomLevel: in-memory only, and overwritten by the next Load.
		/// </summary>
		public void SetTempLongitude(decimal value)
		{
			UOS_Longitude = value;
		}

		/// <summary>
		/// Same pattern for latitude; setting a value equal to the current one raises no
		/// notification.
		/// </summary>
		public void SetTempLatitude(decimal value)
		{
			UOS_Latitude = value;
		}
	}

	/// <summary>
	/// Links a vehicle, held as ParentId, to a capacity type with a quantity. Unlike
	/// UserOfficeSetting it keeps its own backing fields and loads from a DataRow.
	/// </summary>
	public class VehicleCapacity : Implementation.DataItem
	{
		/// <summary>
		/// Used only by the CapacityType property to look up the referenced capacity type.
		/// </summary>
		protected readonly ICache _cache;
		private int _VCA_CAT_Id;
		private decimal _VCA_Quantity;

		public int VCA_Id
		{
			get { return this.Id; }
			private set { if (Id != value) { Id = value; this.OnPropertyChanged(nameof(VCA_Id)); } }
		}

		public int VCA_CAT_Id
		{
			get { return _VCA_CAT_Id; }
			private set { if (_VCA_CAT_Id != value) { _VCA_CAT_Id = value; this.OnPropertyChanged(nameof(VCA_CAT_Id)); } }
		}

		/// <summary>
		/// The vehicle id is kept in the base ParentId, so parent-key fetches are filtered by
		/// vehicle.
		/// </summary>
		public int VCA_VHC_Id
		{
			get { return this.ParentId; }
			private set { if (ParentId != value) { ParentId = value; this.OnPropertyChanged(nameof(VCA_VHC_Id)); } }
		}

		public decimal VCA_Quantity
		{
			get { return _VCA_Quantity; }
			private set { if (_VCA_Quantity != value) { _VCA_Quantity = value; this.OnPropertyChanged(nameof(VCA_Quantity)); } }
		}


		/// <summary>
		/// Passes zero for both the parent and the id argument.
		/// </summary>
		public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			return cacheDataSource.GetVehicleCapacities(OFF_Id, 0, 0);
		}
		/// <summary>
		/// Passes the id and leaves the parent argument at zero.
		/// </summary>
		public override System.Data.DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			return cacheDataSource.GetVehicleCapacities(OFF_Id, 0, id);
		}

		/// <summary>
		/// The parent key arrives as a string and is turned into an int. If that gives zero, the
		/// call has the same arguments as the unfiltered GetAll overload.
		/// </summary>
		public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
		{
			int parentId = Utility.Util.IntegerOrZero(parentKey);
			return cacheDataSource.GetVehicleCapacities(OFF_Id, parentId, 0);
		}

		/// <summary>
		/// Each column is read with a direct cast. A missing column makes the DataRow indexer throw
		/// ArgumentException, and a DBNull or differently typed value throws InvalidCastException,
		/// so every listed column must be present and non-null.
		/// </summary>
		public override void Load(System.Data.DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.VCA_Id = (int)dr["VCA_Id"];
			this.VCA_CAT_Id = (int)dr["VCA_CAT_Id"];
			this.VCA_VHC_Id = (int)dr["VCA_VHC_Id"];
			this.VCA_Quantity = (decimal)dr["VCA_Quantity"];
		}

		/// <summary>
		/// Runs a cache lookup on every read and keeps no result. It depends on OFF_Id and
		/// VCA_CAT_Id, so it gives nothing meaningful before Load has run.
		/// </summary>
		public SelectableItems.CapacityType CapacityType
		{
			get
			{
				return _cache.CapacityTypes.GetSingle(this.OFF_Id, this.VCA_CAT_Id, true);
			}
		}

		/// <summary>
		/// The cache is required by CapacityType; the constructor stores it without checking it.
		/// </summary>
		public VehicleCapacity(ICache cache) : base()
		{
			this._cache = cache;
		}
	}

	/// <summary>
	/// Links a vehicle, held as ParentId, to a delivery option, and follows the same fetch and load
	/// pattern as VehicleCapacity.
	/// </summary>
	public class VehicleDeliveryOption : Implementation.DataItem
	{
		protected readonly ICache _cache;
		private int _VDO_DEO_Id;

		public int VDO_Id
		{
			get { return this.Id; }
			private set { if (Id != value) { Id = value; this.OnPropertyChanged(nameof(VDO_Id)); } }
		}

		public int VDO_DEO_Id
		{
			get { return _VDO_DEO_Id; }
			private set { if (_VDO_DEO_Id != value) { _VDO_DEO_Id = value; this.OnPropertyChanged(nameof(VDO_DEO_Id)); } }
		}

		/// <summary>
		/// The vehicle id is kept in the base ParentId, which the parent-key fetch filters on.
		/// </summary>
		public int VDO_VHC_Id
		{
			get { return this.ParentId; }
			private set { if (ParentId != value) { ParentId = value; this.OnPropertyChanged(nameof(VDO_VHC_Id)); } }
		}


		public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			return cacheDataSource.GetVehicleDeliveryOptions(OFF_Id, 0, 0);
		}
		public override System.Data.DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			return cacheDataSource.GetVehicleDeliveryOptions(OFF_Id, 0, id);
		}

		/// <summary>
		/// Converts the parent key the same way as VehicleCapacity, so a key that gives zero makes
		/// the same call as the unfiltered overload.
		/// </summary>
		public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
		{
			int parentId = Utility.Util.IntegerOrZero(parentKey);
			return cacheDataSource.GetVehicleDeliveryOptions(OFF_Id, parentId, 0);
		}

		/// <summary>
		/// Direct casts: each of the four columns must exist and hold a non-null int.
		/// </summary>
		public override void Load(System.Data.DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.VDO_Id = (int)dr["VDO_Id"];
			this.VDO_DEO_Id = (int)dr["VDO_DEO_Id"];
			this.VDO_VHC_Id = (int)dr["VDO_VHC_Id"];
		}

		/// <summary>
		/// Looks the delivery option up in the cache on each read, using the OFF_Id and VDO_DEO_Id
		/// set by Load.
		/// </summary>
		public SelectableItems.DeliveryOption DeliveryOption
		{
			get
			{
				return _cache.DeliveryOptions.GetSingle(this.OFF_Id, this.VDO_DEO_Id, true);
			}
		}

		public VehicleDeliveryOption(ICache cache) : base()
		{
			this._cache = cache;
		}
	}

	/// <summary>
	/// Same shape as VehicleCapacity, but the parent is a vehicle type rather than a vehicle and
	/// rows come from the vehicle-type capacity source.
	/// </summary>
	public class VehicleTypeCapacity : Implementation.DataItem
	{
		protected readonly ICache _cache;
		private int _VTC_CAT_Id;
		private decimal _VTC_Quantity;

		public int VTC_Id
		{
			get { return this.Id; }
			private set { if (Id != value) { Id = value; this.OnPropertyChanged(nameof(VTC_Id)); } }
		}

		public int VTC_CAT_Id
		{
			get { return _VTC_CAT_Id; }
			private set { if (_VTC_CAT_Id != value) { _VTC_CAT_Id = value; this.OnPropertyChanged(nameof(VTC_CAT_Id)); } }
		}

		/// <summary>
		/// The vehicle type id is kept in the base ParentId.
		/// </summary>
		public int VTC_VHT_Id
		{
			get { return this.ParentId; }
			private set { if (ParentId != value) { ParentId = value; this.OnPropertyChanged(nameof(VTC_VHT_Id)); } }
		}

		public decimal VTC_Quantity
		{
			get { return _VTC_Quantity; }
			private set { if (_VTC_Quantity != value) { _VTC_Quantity = value; this.OnPropertyChanged(nameof(VTC_Quantity)); } }
		}


		public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			return cacheDataSource.GetVehicleTypeCapacities(OFF_Id, 0, 0);
		}
		public override System.Data.DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			return cacheDataSource.GetVehicleTypeCapacities(OFF_Id, 0, id);
		}

		/// <summary>
		/// Parent key conversion and argument order match the other link classes: office, parent,
		/// then id, with id left at zero.
		/// </summary>
		public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
		{
			int parentId = Utility.Util.IntegerOrZero(parentKey);
			return cacheDataSource.GetVehicleTypeCapacities(OFF_Id, parentId, 0);
		}

		/// <summary>
		/// VTC_Quantity must be stored as decimal in the row. Unboxing a double or int column to
		/// decimal throws InvalidCastException.
		/// </summary>
		public override void Load(System.Data.DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.VTC_Id = (int)dr["VTC_Id"];
			this.VTC_CAT_Id = (int)dr["VTC_CAT_Id"];
			this.VTC_VHT_Id = (int)dr["VTC_VHT_Id"];
			this.VTC_Quantity = (decimal)dr["VTC_Quantity"];
		}

		/// <summary>
		/// Looks up the capacity type on each read, the same way VehicleCapacity does.
		/// </summary>
		public SelectableItems.CapacityType CapacityType
		{
			get
			{
				return _cache.CapacityTypes.GetSingle(this.OFF_Id, this.VTC_CAT_Id, true);
			}
		}

		public VehicleTypeCapacity(ICache cache)
			: base()
		{
			this._cache = cache;
		}
	}

	/// <summary>
	/// Links a vehicle type, held as ParentId, to a delivery option. It is the vehicle-type
	/// counterpart of VehicleDeliveryOption.
	/// </summary>
	public class VehicleTypeDeliveryOption : Implementation.DataItem
	{
		protected readonly ICache _cache;
		private int _VTD_DEO_Id;

		public int VTD_Id
		{
			get { return this.Id; }
			private set { if (Id != value) { Id = value; this.OnPropertyChanged(nameof(VTD_Id)); } }
		}

		public int VTD_VHT_Id
		{
			get { return this.ParentId; }
			private set { if (ParentId != value) { ParentId = value; this.OnPropertyChanged(nameof(VTD_VHT_Id)); } }
		}

		public int VTD_DEO_Id
		{
			get { return _VTD_DEO_Id; }
			private set { if (_VTD_DEO_Id != value) { _VTD_DEO_Id = value; this.OnPropertyChanged(nameof(VTD_DEO_Id)); } }
		}


		public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			return cacheDataSource.GetVehicleTypeDeliveryOptions(OFF_Id, 0, 0);
		}
		public override System.Data.DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			return cacheDataSource.GetVehicleTypeDeliveryOptions(OFF_Id, 0, id);
		}

		/// <summary>
		/// Filters by the vehicle type id parsed from the key, with the id argument left at zero.
		/// </summary>
		public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id, string parentKey)
		{
			int parentId = Utility.Util.IntegerOrZero(parentKey);
			return cacheDataSource.GetVehicleTypeDeliveryOptions(OFF_Id, parentId, 0);
		}

		/// <summary>
		/// The vehicle type id is read before the delivery option id here. The order does not
		/// matter, because each setter touches only its own field.
		/// </summary>
		public override void Load(System.Data.DataRow dr)
		{
			this.OFF_Id = (int)dr["OFF_Id"];
			this.VTD_Id = (int)dr["VTD_Id"];
			this.VTD_VHT_Id = (int)dr["VTD_VHT_Id"];
			this.VTD_DEO_Id = (int)dr["VTD_DEO_Id"];
		}

		/// <summary>
		/// Looks the delivery option up in the cache on each read, keyed by the loaded office and
		/// VTD_DEO_Id.
		/// </summary>
		public SelectableItems.DeliveryOption DeliveryOption
		{
			get
			{
				return _cache.DeliveryOptions.GetSingle(this.OFF_Id, this.VTD_DEO_Id, true);
			}
		}

		public VehicleTypeDeliveryOption(ICache cache) : base()
		{
			this._cache = cache;
		}
	}

	/// <summary>
	/// One rounding rule in a rule set, held as ParentId, that applies from WRR_WeightFrom upward.
	/// It compares by that threshold so that sorting a list of rules puts them in ascending weight
	/// order.
	/// </summary>
	public class WeightRoundingRule : Implementation.DataItem, IComparable<WeightRoundingRule>
	{
		private Model.Tables.PRR_PriceRoundingType _WRR_PRR_Id;
		private decimal _WRR_WeightFrom;
		private decimal _WRR_LowestUnit;
		/// <summary>
		/// When set, this fixed value replaces the rounded input completely in RoundValue.
		/// </summary>
		private decimal? _WRR_ExactValue;

		public int WRR_Id
		{
			get { return this.Id; }
			private set { if (Id != value) { Id = value; this.OnPropertyChanged(nameof(WRR_Id)); } }
		}

		public int WRR_RRS_Id
		{
			get { return this.ParentId; }
			private set { if (ParentId != value) { ParentId = value; this.OnPropertyChanged(nameof(WRR_RRS_Id)); } }
		}

		public Model.Tables.PRR_PriceRoundingType WRR_PRR_Id
		{
			get { return _WRR_PRR_Id; }
			private set { if (_WRR_PRR_Id != value) { _WRR_PRR_Id = value; this.OnPropertyChanged(nameof(WRR_PRR_Id)); } }
		}

		public decimal WRR_WeightFrom
		{
			get { return _WRR_WeightFrom; }
			private set { if (_WRR_WeightFrom != value) { _WRR_WeightFrom = value; this.OnPropertyChanged(nameof(WRR_WeightFrom)); } }
		}

		public decimal WRR_LowestUnit
		{
			get { return _WRR_LowestUnit; }
			private set { if (_WRR_LowestUnit != value) { _WRR_LowestUnit = value; this.OnPropertyChanged(nameof(WRR_LowestUnit)); } }
		}

		public decimal? WRR_ExactValue
		{
			get { return _WRR_ExactValue; }
			private set { if (_WRR_ExactValue != value) { _WRR_ExactValue = value; this.OnPropertyChanged(nameof(WRR_ExactValue)); } }
		}

		/// <summary>
		/// Passes null for both filter lists. This class has no parent-key overload, unlike the
		/// vehicle link classes.
		/// </summary>
		public override System.Data.DataSet GetAll(Server.Interfaces.ICache cacheDataSource, int OFF_Id)
		{
			return cacheDataSource.GetRoundingRuleSetsRules(OFF_Id, null, null);
		}

		/// <summary>
		/// Wraps the single id in a list, because this data source takes id lists rather than a
		/// scalar id.
		/// </summary>
		public override System.Data.DataSet GetSingle(Server.Interfaces.ICache cacheDataSource, int OFF_Id, int id)
		{
			return cacheDataSource.GetRoundingRuleSetsRules(OFF_Id, null, Utility.Util.GetIdListFromId(id));
		}

		public override void Load(System.Data.DataRow dr)
		{
			OFF_Id = (int)dr["OFF_Id"];
			WRR_Id = (int)dr["WRR_Id"];
			WRR_RRS_Id = (int)dr["WRR_RRS_Id"];
			// Unboxing to the enum needs the boxed column value to be exactly the enum's
			// underlying type, otherwise it throws InvalidCastException. A numeric value with no
			// named member is still stored.
			WRR_PRR_Id = (Model.Tables.PRR_PriceRoundingType)dr["WRR_PRR_Id"];
			WRR_WeightFrom = (decimal)dr["WRR_WeightFrom"];
			WRR_LowestUnit = (decimal)dr["WRR_LowestUnit"];
			// Read through a helper instead of a direct cast, and stored as a nullable decimal, so
			// the row may leave this value empty.
			WRR_ExactValue = Utility.Util.CheckForNullableDecimal(dr["WRR_ExactValue"]);
		}

		/// <summary>
		/// Compares only WRR_WeightFrom, so two rules with the same threshold compare as equal. A
		/// null other throws NullReferenceException.
		/// </summary>
		public int CompareTo(WeightRoundingRule other)
		{
			return WRR_WeightFrom.CompareTo(other.WRR_WeightFrom);
		}

		/// <summary>
		/// If an exact value is set, it is returned whatever the input is. Otherwise the input is
		/// rounded to a multiple of WRR_LowestUnit. With a unit of 0.5 and input 7.3: up gives 7.5,
		/// down gives 7.0, and the default also gives 7.5.
		/// </summary>
		public decimal RoundValue(decimal input)
		{
			if (WRR_ExactValue.HasValue)
			{
				return WRR_ExactValue.Value;
			}
			// Scales the input into units, for example 7.3 / 0.5 = 14.6. A WRR_LowestUnit of zero
			// throws DivideByZeroException here.
			input = input / WRR_LowestUnit;
			switch (WRR_PRR_Id)
			{
				case Model.Tables.PRR_PriceRoundingType.Up_to_whole_numbers:
					input = Math.Ceiling(input);
					break;
				case Model.Tables.PRR_PriceRoundingType.Down_to_whole_numbers:
					input = Math.Floor(input);
					break;
				// Catches every other rounding type, including undefined enum values. Math.Round
				// uses banker's rounding, so 7.25 / 0.5 = 14.5 rounds to 14, giving 7.0, not 7.5.
				default:
					input = Math.Round(input, 0);
					break;
			}
			// Scales back to weight, for example 15 * 0.5 = 7.5, so the result is always a whole
			// multiple of the lowest unit.
			input = input * WRR_LowestUnit;
			return input;
		}
	}
}
