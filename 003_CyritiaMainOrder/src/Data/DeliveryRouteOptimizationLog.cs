/*
 * Wraps one route optimization log entry of a Delivery and exposes its model fields as properties.
 * Every real change raises a notification and sets DataChanged. Employee and vehicle are resolved
 * from the cache under ETA_OFF_Id_Resource, and SHI_Order formats the referenced shipment taken
 * from the parent delivery's shipments. Entries sort by log time, and
 * DeliveryRouteOptimizationLogFactory creates them with the shared logger and cache.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

#pragma warning disable
namespace Cyritia.Main.Order.Data
{
	/// <summary>
	/// Holds the DeliveryRouteOptimizationLog class
	/// </summary>
	[ClassAccess(AOB_AccessObject.Order)]
	public class DeliveryRouteOptimizationLog : OrderDataItem<Model.Order.DeliveryRouteOptimizationLog>, IComparable<DeliveryRouteOptimizationLog>
	{
		protected readonly ICache _cache;

		#region Parents and children
		/// <summary>
		/// The parent Delivery
		/// </summary>
		public Delivery Delivery
		{
			get { return Parent as Delivery; }
			set { Parent = value; }
		}
		#endregion

		#region properties

		/// <summary>
		/// Generic id for the base class, mapped onto ETA_Id; changes therefore raise ETA_Id's
		/// notification and DataChanged, not one for XXX_Id.
		/// </summary>
		public override int XXX_Id
		{
			get { return ETA_Id; }
			set { ETA_Id = value; }
		}

		public override int OFF_Id
		{
			get { return _model.OFF_Id; }
			set
			{
				// Unlike in DeliveryQuery, every setter here sets DataChanged on change, whether
				// or not ETA_Id is already assigned.
				if (_model.OFF_Id != value)
				{
					_model.OFF_Id = value;
					OnPropertyChanged(nameof(OFF_Id));
					DataChanged = true;
				}
			}
		}

		public int ETA_Id
		{
			get { return _model.ETA_Id; }
			set { if (_model.ETA_Id != value) { _model.ETA_Id = value; OnPropertyChanged(nameof(ETA_Id)); DataChanged = true; } }
		}

		public int ETA_OFF_Id_Resource
		{
			get { return _model.ETA_OFF_Id_Resource; }
			set { if (_model.ETA_OFF_Id_Resource != value) { _model.ETA_OFF_Id_Resource = value; OnPropertyChanged(nameof(ETA_OFF_Id_Resource)); DataChanged = true; } }
		}

		public int ETA_EMP_Id
		{
			get { return _model.ETA_EMP_Id; }
			set { if (_model.ETA_EMP_Id != value) { _model.ETA_EMP_Id = value; OnPropertyChanged(nameof(ETA_EMP_Id)); DataChanged = true; } }
		}

		public int ETA_VHC_Id
		{
			get { return _model.ETA_VHC_Id; }
			set { if (_model.ETA_VHC_Id != value) { _model.ETA_VHC_Id = value; OnPropertyChanged(nameof(ETA_VHC_Id)); DataChanged = true; } }
		}

		public int ETA_SHI_Id
		{
			get { return _model.ETA_SHI_Id; }
			set { if (_model.ETA_SHI_Id != value) { _model.ETA_SHI_Id = value; OnPropertyChanged(nameof(ETA_SHI_Id)); DataChanged = true; } }
		}

		public string ETA_Description
		{
			get { return _model.ETA_Description; }
			set { if (_model.ETA_Description != value) { _model.ETA_Description = value; OnPropertyChanged(nameof(ETA_Description)); DataChanged = true; } }
		}

		public DateTime? ETA_LogTime
		{
			get { return _model.ETA_LogTime; }
			set { if (_model.ETA_LogTime != value) { _model.ETA_LogTime = value; OnPropertyChanged(nameof(ETA_LogTime)); DataChanged = true; } }
		}

		public bool ETA_Automatic
		{
			get { return _model.ETA_Automatic; }
			set { if (_model.ETA_Automatic != value) { _model.ETA_Automatic = value; OnPropertyChanged(nameof(ETA_Automatic)); DataChanged = true; } }
		}

		public DateTime? ETA_EstimatedPickupTime
		{
			get { return _model.ETA_EstimatedPickupTime; }
			set { if (_model.ETA_EstimatedPickupTime != value) { _model.ETA_EstimatedPickupTime = value; OnPropertyChanged(nameof(ETA_EstimatedPickupTime)); DataChanged = true; } }
		}

		public DateTime? ETA_EstimatedDeliveryTime
		{
			get { return _model.ETA_EstimatedDeliveryTime; }
			set { if (_model.ETA_EstimatedDeliveryTime != value) { _model.ETA_EstimatedDeliveryTime = value; OnPropertyChanged(nameof(ETA_EstimatedDeliveryTime)); DataChanged = true; } }
		}

        public int? ETA_AddressIndexFrom
        {
            get { return _model.ETA_AddressIndexFrom; }
            set { if (_model.ETA_AddressIndexFrom != value) { _model.ETA_AddressIndexFrom = value; OnPropertyChanged(nameof(ETA_AddressIndexFrom)); DataChanged = true; } }
        }

        public int? ETA_AddressIndexTo
        {
            get { return _model.ETA_AddressIndexTo; }
            set { if (_model.ETA_AddressIndexTo != value) { _model.ETA_AddressIndexTo = value; OnPropertyChanged(nameof(ETA_AddressIndexTo)); DataChanged = true; } }
        }
		#endregion

		#region navigation properties
		/// <summary>
		/// Looked up by ETA_OFF_Id_Resource rather than OFF_Id, so the lookup key can differ from
		/// this entry's OFF_Id.
		/// </summary>
		public Employee Employee => _cache.Employees.GetSingle(ETA_OFF_Id_Resource, ETA_EMP_Id, true);

		public Vehicle Vehicle => _cache.Vehicles.GetSingle(ETA_OFF_Id_Resource, ETA_VHC_Id, true);

        /// <summary>
        /// Null when the cache returns no employee; VHC_Name behaves the same way for the vehicle.
        /// </summary>
        public string EMP_Name => Employee?.CallNumberAndFirstAndLastName;

		public string VHC_Name => Vehicle?.NumberAndName;

		public string SHI_Order
		{
			get
            {
                // Empty when there is no parent delivery or no shipment id. A found, untrashed
                // shipment 12 with SHI_Order 3 gives "12 (3)". A missing or trashed shipment gives
                // the id followed by the trashed terminology text.
                if (Delivery == null || ETA_SHI_Id == 0) return "";
				Shipment shipment = Delivery.Shipments[OFF_Id, ETA_SHI_Id];
				if (shipment != null && !shipment.SHI_Trashed)
					return ETA_SHI_Id.ToString() + " (" + shipment.SHI_Order.ToString() + ")";
                return ETA_SHI_Id.ToString() + " " + TerminologyProvider.GetTerminology("ORD_TXT_Trashed");
            }
		}

		#endregion

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cyritiaLogger">ICyritiaLogger</param>
		public DeliveryRouteOptimizationLog(ICyritiaLogger cyritiaLogger, ICache cache)
			: base(cyritiaLogger, null)
		{
			_cache = cache;
			// Always throws; as its message says, this overload exists only for generic use.
			throw new Exception("Do not use, only to allow generic");
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cyritiaLogger">ICyritiaLogger</param>
		/// <param name="parent">The parent Delivery</param>
		/// <param name="model">The DeliveryRouteOptimizationLog model</param>
		public DeliveryRouteOptimizationLog(ICyritiaLogger cyritiaLogger, ICache cache, Delivery parent, Model.Order.DeliveryRouteOptimizationLog model = null)
			: base(cyritiaLogger, parent)
		{
			_cache = cache;
			// Load comes first, so the original values are recorded on the given model when there
			// is one, otherwise on the one the base holds.
			if (model != null)
				Load(model);
			_model.SetOriginalValues<Model.Order.DeliveryRouteOptimizationLog>(null);
		}

		/// <summary>
		/// Adds nothing to the base cleanup.
		/// </summary>
		public override void Dispose()
		{
			base.Dispose();
		}

		/// <summary>
		/// Replaces the model without recording original values; the constructor does that after
		/// calling it.
		/// </summary>
		internal override void Load(Model.Order.DeliveryRouteOptimizationLog model)
		{
			_model = model;
		}

		/// <summary>
		/// Nullable.Compare puts entries without a log time before all timed ones, then orders the
		/// rest by ascending time.
		/// </summary>
		public int CompareTo(DeliveryRouteOptimizationLog other)
		{
			return Nullable.Compare(ETA_LogTime, other.ETA_LogTime);
		}
	}

	public class DeliveryRouteOptimizationLogFactory : IDeliveryRouteOptimizationLogFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public DeliveryRouteOptimizationLogFactory(ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        /// <summary>
        /// Goes through the constructor that always throws.
        /// </summary>
        public DeliveryRouteOptimizationLog Create()
            => new DeliveryRouteOptimizationLog(_cyritiaLogger, _cache);

		public DeliveryRouteOptimizationLog Create(Delivery parent, Model.Order.DeliveryRouteOptimizationLog model = null)
			=> new DeliveryRouteOptimizationLog(_cyritiaLogger, _cache, parent, model);
    }
}

#pragma warning restore
