/*
 * Represents one selected item attached to a notification request under a Delivery: a status,
 * damage type, POD type or query set, held as one of four id fields of a
 * Model.Order.NotificationRequestSelection. Setters write straight into the wrapped model, set
 * DataChanged and raise change notifications. The display properties look names up in the cache,
 * scoped by OFF_Id, on every read. Instances come from NotificationRequestSelectionFactory, built
 * either around a loaded model or from a trigger plus an id. SaveToDB stores the row and reads
 * back its ids, Copy clones the selection into another delivery, and CheckChanges reports which
 * model changes concern the parent request.
 */
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Data;
using DamageType = Cyritia.Main.Common.CacheItems.SelectableItems.DamageType;
using Office = Cyritia.Main.Common.CacheItems.SelectableItems.Office;
using PodType = Cyritia.Main.Common.CacheItems.SelectableItems.PodType;
using QuerySet = Cyritia.Main.Common.CacheItems.SelectableItems.QuerySet;

namespace Cyritia.Main.Order.Data
{
    [Main.Model.ClassAccess(Main.Model.Tables.AOB_AccessObject.WSC_WorkStationConfiguration)]
    public class NotificationRequestSelection : OrderDataItem<Model.Order.NotificationRequestSelection>
    {
        protected readonly INotificationRequestSelectionFactory _notificationRequestSelectionFactory;
        protected readonly Common.ICache _cache;

        /// <summary>
        /// Used only by SaveToDB to store the row.
        /// </summary>
        private readonly IOrderDataStructure _orderDataStructureDataSource;

        #region "Properties and variables"
        /// <summary>
        /// The base class holds Parent; a parent that is not a Delivery reads back as null here.
        /// </summary>
        public Delivery Delivery
        {
            get
            {
                return Parent as Delivery;
            }
            set
            {
                // Assigning the same delivery again does nothing, so no notification fires.
                if (Parent != value)
                {
                    Parent = value;

                    // An object whose OFF_Id is still 0 takes the office of its delivery, while an
                    // existing OFF_Id is kept. Parent.OFF_Id is read here, so the delivery must be
                    // non-null while OFF_Id is 0.
                    if (OFF_Id == 0) { OFF_Id = Parent.OFF_Id; }

                    OnPropertyChanged("Delivery");
                }
            }
        }

        /// <summary>
        /// Each read asks the cache using the current OFF_Id and id, so the result follows later id
        /// changes without any local copy. The matching *_Name property gives null when the lookup
        /// returns null.
        /// </summary>
        public PodType PodType => _cache.PodTypes.GetSingle(OFF_Id, NRS_POT_Id);
        public string POT_Name => PodType?.Name;

        public DamageType DamageType => _cache.DamageTypes.GetSingle(OFF_Id, NRS_DAT_Id);
        public string DAT_Name => DamageType?.Name;

        public Status Status => _cache.Statuses.GetSingle(OFF_Id, NRS_STS_Id);
        public string STS_Name => Status?.Name;

        public QuerySet QuerySet => _cache.QuerySets.GetSingle(OFF_Id, NRS_QUS_Id);
        public string QUS_Name => QuerySet?.Name;

        /// <summary>
        /// Returns the first id above zero, checked in the order status, POD type, damage type,
        /// query set, or 0 when none is set. Example: NRS_STS_Id 0, NRS_POT_Id 5 and NRS_DAT_Id 7
        /// give 5.
        /// </summary>
        public int SelectionId
        {
            get
            {
                if (NRS_STS_Id > 0)
                {
                    return NRS_STS_Id;
                }
                else if (NRS_POT_Id > 0)
                {
                    return NRS_POT_Id;
                }
                else if (NRS_DAT_Id > 0)
                {
                    return NRS_DAT_Id;
                }
                else if (NRS_QUS_Id > 0)
                {
                    return NRS_QUS_Id;
                }
                else
                {
                    return 0;
                }
            }
        }

        /// <summary>
        /// Checks the ids in the same order as SelectionId, so the name belongs to the id returned
        /// there. In the example above it returns POT_Name for id 5; with no id set it shows "...".
        /// </summary>
        public string Name
        {
            get
            {
                if (NRS_STS_Id > 0)
                {
                    return STS_Name;
                }
                else if (NRS_POT_Id > 0)
                {
                    return POT_Name;
                }
                else if (NRS_DAT_Id > 0)
                {
                    return DAT_Name;
                }
                else if (NRS_QUS_Id > 0)
                {
                    return QUS_Name;
                }
                else
                {
                    return "...";
                }
            }
        }

        /// <summary>
        /// Maps the base class's general id onto NRS_Id, so Load reads the record id through it.
        /// </summary>
        public override int XXX_Id
        {
            get
            {
                return NRS_Id;
            }
            set
            {
                NRS_Id = value;
            }
        }
        #endregion

        #region "Model properties"
        public override int OFF_Id
        {
            get
            {
                return _model.OFF_Id;
            }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;

                    OnPropertyChanged("OFF_Id");
                    // Office is derived from OFF_Id, so it is notified as well.
                    OnPropertyChanged("Office");
                }
            }
        }

        /// <summary>
        /// Each model setter here writes only when the value differs, then sets DataChanged and
        /// raises a notification for that one property. Derived properties such as Name or
        /// SelectionId get no notification of their own.
        /// </summary>
        public int NRS_Id
        {
            get
            {
                return _model.NRS_Id;
            }
            set
            {
                if (_model.NRS_Id != value)
                {
                    _model.NRS_Id = value;
                    DataChanged = true;

                    OnPropertyChanged("NRS_Id");
                }
            }
        }

        /// <summary>
        /// SaveToDB sends this field with the others, and a Copy that is not exact resets it to 0.
        /// </summary>
        public int NRS_NOR_Id
        {
            get
            {
                return _model.NRS_NOR_Id;
            }
            set
            {
                if (_model.NRS_NOR_Id != value)
                {
                    _model.NRS_NOR_Id = value;
                    DataChanged = true;

                    OnPropertyChanged("NRS_NOR_Id");
                }
            }
        }

        public int NRS_POT_Id
        {
            get
            {
                return _model.NRS_POT_Id;
            }
            set
            {
                if (_model.NRS_POT_Id != value)
                {
                    _model.NRS_POT_Id = value;
                    DataChanged = true;

                    OnPropertyChanged("NRS_POT_Id");
                }
            }
        }

        public int NRS_DAT_Id
        {
            get
            {
                return _model.NRS_DAT_Id;
            }
            set
            {
                if (_model.NRS_DAT_Id != value)
                {
                    _model.NRS_DAT_Id = value;
                    DataChanged = true;

                    OnPropertyChanged("NRS_DAT_Id");
                }
            }
        }

        public int NRS_STS_Id
        {
            get
            {
                return _model.NRS_STS_Id;
            }
            set
            {
                if (_model.NRS_STS_Id != value)
                {
                    _model.NRS_STS_Id = value;
                    DataChanged = true;

                    OnPropertyChanged("NRS_STS_Id");
                }
            }
        }

        public int NRS_QUS_Id
        {
            get
            {
                return _model.NRS_QUS_Id;
            }
            set
            {
                if (_model.NRS_QUS_Id != value)
                {
                    _model.NRS_QUS_Id = value;
                    DataChanged = true;

                    OnPropertyChanged("NRS_QUS_Id");
                }
            }
        }
        #endregion

        /// <summary>
        /// Looked up in the cache by OFF_Id on every read; the OFF_Id setter raises its
        /// notification.
        /// </summary>
        public Office Office => _cache.Offices.GetSingle(OFF_Id);

        #region "Constructors"
        /// <summary>
        /// Stores the dependencies and then always throws, so no usable instance comes from this
        /// constructor. NotificationRequestSelectionFactory's parameterless Create reaches it.
        /// </summary>
        public NotificationRequestSelection(
            ICyritiaLogger cyritiaLogger,
            INotificationRequestSelectionFactory notificationRequestSelectionFactory,
            Common.ICache cache,
            IOrderDataStructure orderDataStructureDataSource
        ) : base(cyritiaLogger, null)
        {
            _notificationRequestSelectionFactory = notificationRequestSelectionFactory;
            _cache = cache;

            _orderDataStructureDataSource = orderDataStructureDataSource;

            throw new Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// Passes the delivery to the base class as parent; Load runs only when a model is given.
        /// </summary>
        public NotificationRequestSelection(
            ICyritiaLogger cyritiaLogger,
            INotificationRequestSelectionFactory notificationRequestSelectionFactory,
            Common.ICache cache,
            IOrderDataStructure orderDataStructureDataSource,
            Delivery parent,
            Model.Order.NotificationRequestSelection model = null
        ) : base(cyritiaLogger, parent)
        {
            _notificationRequestSelectionFactory = notificationRequestSelectionFactory;
            _cache = cache;

            _orderDataStructureDataSource = orderDataStructureDataSource;

            if (model != null)
            {
                Load(model);
            }
        }

        /// <summary>
        /// Sets only the id field that matches the trigger; for example, OnDamageTypeChange with id
        /// 12 writes NRS_DAT_Id = 12. OnEtaChange is accepted but stores no id. Any other trigger
        /// throws ArgumentException after the dependencies have been set.
        /// </summary>
        public NotificationRequestSelection(
            ICyritiaLogger cyritiaLogger,
            INotificationRequestSelectionFactory notificationRequestSelectionFactory,
            Common.ICache cache,
            IOrderDataStructure orderDataStructureDataSource,
            Delivery parent,
            Model.Tables.NOG_NotificationTrigger trigger,
            int id
        ) : base(cyritiaLogger, parent)
        {
            _notificationRequestSelectionFactory = notificationRequestSelectionFactory;
            _cache = cache;

            _orderDataStructureDataSource = orderDataStructureDataSource;

            switch (trigger)
            {
                case Main.Model.Tables.NOG_NotificationTrigger.OnStatusChange: NRS_STS_Id = id; break;
                case Main.Model.Tables.NOG_NotificationTrigger.OnDamageTypeChange: NRS_DAT_Id = id; break;
                case Main.Model.Tables.NOG_NotificationTrigger.OnPODTypeChange: NRS_POT_Id = id; break;
                case Main.Model.Tables.NOG_NotificationTrigger.OnEtaChange: break;
                case Main.Model.Tables.NOG_NotificationTrigger.OnQuerySetResultChane: NRS_QUS_Id = id; break;
                default: throw new ArgumentException("Selected NOG_NotificationTrigger does not support selections");
            }
        }
        #endregion

        /// <summary>
        /// Replaces the wrapped model without raising notifications or setting DataChanged. It then
        /// records the loaded NRS_Id, read through XXX_Id, into XXX_Id_Database.
        /// </summary>
        internal override void Load(Model.Order.NotificationRequestSelection model)
        {
            _model = model;

            XXX_Id_Database = XXX_Id;
        }

        [Main.Model.MethodAccess(Main.Model.Tables.ACL_AccessLevel.ChangeRecords)]
        internal void SaveToDB()
        {
            // Sends every field to the data source and gets the stored row back.
            DataSet result = _orderDataStructureDataSource.SaveNotificationRequestSelection(
                OFF_Id,
                NRS_Id,
                NRS_NOR_Id,
                NRS_DAT_Id,
                NRS_POT_Id,
                NRS_STS_Id,
                NRS_QUS_Id
            );

            // Returned data with no rows means the save did not succeed.
            if (Util.DataSetEmpty(result))
            {
                throw new ErrorSavingException(true, "SaveNotificationRequest");
            }

            // Only the first row of the first table is read.
            DataRow row = result.Tables[0].Rows[0];

            // Writing back through the setters takes over OFF_Id and any newly assigned NRS_Id,
            // raising notifications if they changed. A returned NRS_Id of 0 counts as a failed
            // save and throws.
            OFF_Id = Convert.ToInt32(row["OFF_Id"]);
            NRS_Id = Convert.ToInt32(row["NRS_Id"]);

            if (NRS_Id == 0)
            {
                throw new ErrorSavingException(false, "SaveNotificationRequestSelection");
            }
        }

        /// <summary>
        /// Creates the new selection with target as its parent and no model, then fills it through
        /// the static Copy.
        /// </summary>
        public NotificationRequestSelection Copy(Delivery target, CopyMode mode)
        {
            NotificationRequestSelection newNotificationRequestSelection = _notificationRequestSelectionFactory.Create(target);

            Copy(this, newNotificationRequestSelection, mode);

            return newNotificationRequestSelection;
        }

        /// <summary>
        /// Sets NoActions on the target while the fields are written and clears it at the end.
        /// Exact mode keeps NRS_Id and NRS_NOR_Id; any other mode sets both to 0 so the copy
        /// carries no record ids. OFF_Id and the four selection ids are copied in every mode.
        /// </summary>
        public static void Copy(NotificationRequestSelection x, NotificationRequestSelection y, CopyMode mode)
        {
            y.NoActions = true;

            if (mode == CopyMode.Exact)
            {
                y.NRS_Id = x.NRS_Id;
                y.NRS_NOR_Id = x.NRS_NOR_Id;
            }
            else
            {
                y.NRS_Id = 0;
                y.NRS_NOR_Id = 0;
            }

            y.OFF_Id = x.OFF_Id;
            y.NRS_POT_Id = x.NRS_POT_Id;
            y.NRS_DAT_Id = x.NRS_DAT_Id;
            y.NRS_STS_Id = x.NRS_STS_Id;
            y.NRS_QUS_Id = x.NRS_QUS_Id;

            y.NoActions = false;
        }

        /// <summary>
        /// Walks the model's recorded changes and sets NotificationRequest when the damage type,
        /// POD type or status id changed. Changes to NRS_QUS_Id or any other field leave it unset.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            SyncChanges changes = new SyncChanges();

            var list = _model.GetChanges<Model.Order.NotificationRequestSelection>();
            foreach (var item in list)
            {
                switch (item.Name)
                {
                    case "NRS_DAT_Id":
                    case "NRS_POT_Id":
                    case "NRS_STS_Id":
                        changes.NotificationRequest = true;
                        break;
                }
            }

            return changes;
        }
    }
}
