/*
 * Wraps a delivery query record of a parent Delivery and exposes its model fields as
 * change-notifying properties. Edits are tracked through DataChanged and the model's SaveAction. A
 * DeliveryQueryFactory builds instances, and Copy uses that same factory to clone a query under
 * another delivery. SaveToDB sends the model to the order data source and writes the returned
 * OFF_Id and DQU_Id back through the setters. CheckChanges reports whether any query-relevant
 * model field has changed, and sorting puts queries whose status matches the delivery's status
 * first.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Utility;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using System.Data;
using Cyritia.Main.Model.Tables;
using NodaTime;
using Query = Cyritia.Main.Common.CacheItems.SelectableItems.Query;

#pragma warning disable
namespace Cyritia.Main.Order.Data
{
	/// <summary>
	/// Holds the DeliveryQuery class
	/// </summary>
	[ClassAccess(AOB_AccessObject.Order)]
	public class DeliveryQuery : OrderDataItem<Model.Order.DeliveryQuery>, IComparable<DeliveryQuery>
	{
		#region private vars
		/// <summary>
		/// Used by Copy to create the target instance; the factory passes itself in here.
		/// </summary>
		protected readonly IDeliveryQueryFactory _deliveryQueryFactory;
		protected readonly ICache _cache;

		/// <summary>
		/// Data source that persists the model in SaveToDB.
		/// </summary>
		protected readonly IOrderDataStructure _orderDataStructureDataSource;
		#endregion

		#region properties

		public override int OFF_Id
		{
			get { return _model.OFF_Id; }
			set
			{
				// Marks the item changed only once it has a database id; while DQU_Id is 0 the
				// edit only raises a notification.
				if (_model.OFF_Id != value)
				{
					_model.OFF_Id = value;
					OnPropertyChanged(nameof(OFF_Id));
					if (DQU_Id != 0) DataChanged = true;
				}
			}
		}

        /// <summary>
        /// Generic id used by the base class, mapped onto DQU_Id; setting it goes through the
        /// DQU_Id setter, so it also sets DataChanged.
        /// </summary>
        public override int XXX_Id
        {
            get { return DQU_Id; }
            set { if (DQU_Id != value) { DQU_Id = value; OnPropertyChanged(nameof(XXX_Id)); } }

        }

		public int DQU_Id
		{
			get { return _model.DQU_Id; }
			set
			{
				// Unlike the other ids, a changed DQU_Id always sets DataChanged, including when
				// it is first assigned or reset to 0.
				if (_model.DQU_Id != value)
				{
					_model.DQU_Id = value;
					OnPropertyChanged(nameof(DQU_Id));
					DataChanged = true;
				}
			}
		}

		public int DQU_QUE_Id
		{
			get { return _model.DQU_QUE_Id; }
			set
			{
				if (_model.DQU_QUE_Id != value)
				{
					_model.DQU_QUE_Id = value;
					OnPropertyChanged(nameof(DQU_QUE_Id));
					if (DQU_Id != 0) DataChanged = true;
				}
			}
		}

		public int DQU_DEL_Id
		{
            get { return _model.DQU_DEL_Id; }
			// Changes here raise a notification but set neither DataChanged nor SaveAction.
			set { if (_model.DQU_DEL_Id != value) { _model.DQU_DEL_Id = value; OnPropertyChanged(nameof(DQU_DEL_Id)); } }
		}

		public int DQU_QUS_Id
		{
			get { return _model.DQU_QUS_Id; }
			set
			{
				if (_model.DQU_QUS_Id != value)
				{
					_model.DQU_QUS_Id = value;
                    // Status and external id are the only setters that also flag the model itself
                    // for saving.
                    _model.SaveAction = ModelBase.SaveActions.Save;
					OnPropertyChanged(nameof(DQU_QUS_Id));
					DataChanged = true;
				}
			}
		}

		public string DQU_ExternalId
		{
			get { return _model.DQU_ExternalId; }
			set
			{
				if (_model.DQU_ExternalId != value)
				{
					_model.DQU_ExternalId = value;
                    _model.SaveAction = ModelBase.SaveActions.Save;
					OnPropertyChanged(nameof(DQU_ExternalId));
					DataChanged = true;
				}
			}
		}

		public bool BelongsToSubOrder { get; set; }

		public override bool DataChanged
		{
			get { return base.DataChanged; }
			set { base.DataChanged = value; }
		}
		#endregion

		#region navigation properties
		/// <summary>
		/// The parent Delivery
		/// </summary>
		public Delivery Delivery
		{
			get { return Parent as Delivery; }
            set { Parent = value; }
		}

        /// <summary>
        /// Picks the parent delivery's replies whose QUR_QUE_Id equals this query's DQU_QUE_Id,
        /// building a new list on each read.
        /// </summary>
        public List<QueryReply> QueryReplies
        {
	        get { return Delivery.QueryReplies.Where(q => q.QUR_QUE_Id == DQU_QUE_Id).ToList();
            }
        }

        public Query Query
        {
	        get { return _cache.Queries.GetSingle(OFF_Id, DQU_QUE_Id, true); }
        }
        #endregion

        internal ModelBase.SaveActions SaveAction { get { return _model.SaveAction; } }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="cyritiaLogger">ICyritiaLogger</param>
        public DeliveryQuery(IDeliveryQueryFactory deliveryQueryFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
			: this(deliveryQueryFactory, orderDataStructureDataSource, cyritiaLogger, cache, null, null)
		{
            _deliveryQueryFactory = deliveryQueryFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;
			// Always throws after the chained constructor has run, so this overload never yields
			// an instance; as its message says, it exists only for generic use.
			throw new Exception("Do not use, only to allow generic");
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="cyritiaLogger">ICyritiaLogger</param>
		/// <param name="parent">The parent Delivery</param>
		/// <param name="model">The Model.Order.DeliveryQuery</param>
		public DeliveryQuery(IDeliveryQueryFactory deliveryQueryFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache, Delivery parent, Model.Order.DeliveryQuery model = null)
			: base(cyritiaLogger, parent)
		{
            _deliveryQueryFactory = deliveryQueryFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cache = cache;
            // Runs on the model the base holds, before Load may replace _model with the given one.
            _model.SetOriginalValues<Model.Order.DeliveryQuery>(null);
			if (model != null) Load(model);
		}

		internal override void Load(Model.Order.DeliveryQuery model)
		{
			_model = model;
			// Records the id as loaded, for the base class to compare against later.
			XXX_Id_Database = XXX_Id;
		}

		#region Model specific methods

		/// <summary>
		/// Saves the delivery query
		/// </summary>
		/// <param name="USR_Id">The user id</param>
		/// <returns>True if success, false otherwise</returns>
		internal bool Save(int USR_Id)
		{
			// Only ErrorSavingException is caught, logged and turned into false; any other
			// exception from SaveToDB reaches the caller.
			try
			{
				SaveToDB();
				return true;
			}
            catch (ErrorSavingException exc)
            {
                _cyritiaLogger.LogError(exc, "");
                return false;
            }
        }

        [MethodAccess(ACL_AccessLevel.Write)]
		private void SaveToDB()
		{
			var ds = _orderDataStructureDataSource.SaveDeliveryQuery(OFF_Id, _model);
			// Reads the first row of the first table, and the setters below raise notifications
			// and mark the item changed. A returned DQU_Id of 0 and an empty result both throw,
			// with different first arguments.
			if (!Util.DataSetEmpty(ds))
			{
				var dr = ds.Tables[0].Rows[0];
				OFF_Id = (int)dr["OFF_Id"];
				DQU_Id = (int)dr["DQU_Id"];
				if (DQU_Id == 0) throw new ErrorSavingException(false, "SaveDeliveryQuery");
			}
			else
			{
				throw new ErrorSavingException(true, "SaveDeliveryQuery");
			}
		}

		public DeliveryQuery Copy(Delivery target, CopyMode mode)
		{
			var ret = _deliveryQueryFactory.Create(target);
			Copy(this, ret, mode);
			return ret;
		}

		public static void Copy(DeliveryQuery x, DeliveryQuery y, CopyMode mode)
		{
			// NoActions is raised for the duration of the copy and cleared at the end.
			y.NoActions = true;
			// Exact keeps the source's ids, and any other mode zeroes them so the copy becomes a
			// new record. DQU_Id is assigned first because the OFF_Id and DQU_QUE_Id setters mark
			// DataChanged only for a nonzero DQU_Id. An exact copy of saved id 42 therefore gets
			// those differing fields marked, while a new copy does not.
			if (mode == CopyMode.Exact)
			{
				y.DQU_Id = x.DQU_Id;
				y.DQU_DEL_Id = x.DQU_DEL_Id;
			}
			else
			{
				y.DQU_Id = 0;
				y.DQU_DEL_Id = 0;
			}
			y.OFF_Id = x.OFF_Id;
			y.DQU_QUE_Id = x.DQU_QUE_Id;
			y.DQU_QUS_Id = x.DQU_QUS_Id;
			y.DQU_ExternalId = x.DQU_ExternalId;
			y.NoActions = false;
		}

		/// <summary>
		/// Check for changes in model and its connected objects.
		/// </summary>
		/// <returns>The bool flags for changes</returns>
		internal SyncChanges CheckChanges()
		{
			var sc = new SyncChanges();
			// Check for changes in the actual model
            var changes = _model.GetChanges<Model.Order.DeliveryQuery>();
			// Only DQU_QUE_Id, DQU_QUS_Id and DQU_ExternalId count; changes to OFF_Id, DQU_Id or
			// DQU_DEL_Id leave the flag false. The case labels match by property name, so they
			// rely on the model using the same names.
			foreach (var change in changes)
			{
				string changeName = change.Name;
				switch(changeName)
                {
					case nameof(DQU_QUE_Id):
                    case nameof(DQU_QUS_Id):
					case nameof(DQU_ExternalId):
						sc.DeliveryQuery = true;
						break;
				}
            }
			return sc;
		}

		public int CompareTo(DeliveryQuery other)
		{
            // Compares the other query's match against this one's, so a match ranks first. If this
            // query's DQU_QUS_Id equals the delivery's DEL_QUS_Id and the other's does not, the
            // result is -1. Ties fall back to ascending DQU_QUE_Id, e.g. 3 before 5.
            var res = (other.DQU_QUS_Id == Delivery.DEL_QUS_Id).CompareTo(DQU_QUS_Id == Delivery.DEL_QUS_Id);
            if (res != 0)
				return res;
            return DQU_QUE_Id.CompareTo(other.DQU_QUE_Id);
		}
        #endregion
	}


	/// <summary>
	/// Holds the shared dependencies and hands itself to each DeliveryQuery as its
	/// IDeliveryQueryFactory.
	/// </summary>
	public class DeliveryQueryFactory : IDeliveryQueryFactory
    {
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

		public DeliveryQueryFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

		/// <summary>
		/// Goes through the constructor that always throws.
		/// </summary>
		public DeliveryQuery Create()
			=> new DeliveryQuery(this, _orderDataStructureDataSource, _cyritiaLogger, _cache);

		public DeliveryQuery Create(Delivery parent, Model.Order.DeliveryQuery model = null)
			=> new DeliveryQuery(this, _orderDataStructureDataSource, _cyritiaLogger, _cache, parent, model);
    }
}

#pragma warning restore
