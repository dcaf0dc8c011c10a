/*
 * A bindable freight bill scan that belongs to a `Delivery` and keeps its data in a
 * `Model.Order.FreightBillScan` record. Each `FBS_` setter writes to `_model`, marks `DataChanged`
 * and raises change notices for itself and for the derived names that read it, such as `Resource`
 * or `Supplier`. The `ScanBase` overrides map the shared scan contract onto these fields.
 * `SaveToDB` sends every field through the order data source and reads the returned `OFF_Id` and
 * `FBS_Id` back into the object; `Save` wraps it and reports failure as false. `Copy` asks the
 * factory for a new scan under a target delivery and fills it with notifications suppressed
 * through `NoActions`. `CheckChanges` turns the model's changed field names into a sync flag.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using System.Collections.Generic;
using System.Data;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Subcontractor = Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor;
using Supplier = Cyritia.Main.Common.CacheItems.SelectableItems.Supplier;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;


/// <summary>
/// This file contains all database method's and Properties for a FreightBillScan
/// FBS_ prefix for fields
/// _ prefix for local properties in this class only
/// </summary>
/// 

namespace Cyritia.Main.Order.Data
{
    [ClassAccess(AOB_AccessObject.OPL_Freight_Bill_Scan_1)]
    public class FreightBillScan : ScanBase<Model.Order.FreightBillScan>, IComparable
    {
        /// <summary>
        /// Used only by `Copy` to construct the target scan under the target delivery.
        /// </summary>
        protected readonly IFreightBillScanFactory _dataFreightBillScanFactory;
        /// <summary>
        /// Receives the save and delete calls made by `SaveToDB` and `DeleteFromDB`.
        /// </summary>
        protected readonly IOrderDataStructure _orderDataStructureDataSource;

        public bool MarkedForDeletion = false;

        /// <summary>
        /// This id lives outside `_model`, so `Load` leaves it unchanged and it never appears in
        /// `_model.GetChanges`. It reaches the database only through the `UFS_Id` argument of
        /// `SaveFreightBillScan`.
        /// </summary>
        private int _UFS_Id;

        #region Base properties

        /// <summary>
        /// These read-only overrides expose the `FBS_` fields under base-class names. Each `FBS_`
        /// setter raises the matching base name as well, for example "HUB_Id" from `FBS_HUB_Id`, so
        /// bindings on either name refresh.
        /// </summary>
        public override int HUB_Id => this.FBS_HUB_Id;
        public override PSY_PackageScanType PSY_Id => this.FBS_PSY_Id;
        public override DateTime ScanTime => this.FBS_ScanTime;
        public override DateTime? UndoScanTime => this.FBS_UndoScanTime;
        public override int OFF_Id_Resource => this.FBS_OFF_Id_Resource;
        public override int SCO_Id => this.FBS_SCO_Id;
        public override int EMP_Id => this.FBS_EMP_Id;
        public override int VHC_Id => this.FBS_VHC_Id;
        public override bool IsFreightBillScan => true;
        public override int DEL_Id => this.FBS_DEL_Id;
        public override int USR_Id => this.FBS_USR_Id;
        public override string ScanComment => this.FBS_Comment;
        /// <summary>
        /// The cast yields null when there is no parent or the parent is not a `Delivery`.
        /// `HasFinalPod` and `HasPod` check for that null case.
        /// </summary>
        public Delivery Delivery { get => (Parent as Delivery); set => this.Parent = value; }
        /// <summary>
        /// `XXX_Id` is the generic id the base class works with; `Load` copies it into
        /// `XXX_Id_Database` to remember the id the object was loaded with.
        /// </summary>
        public override int XXX_Id { get => (FBS_Id); set => FBS_Id = value; }

        /// <summary>
        /// Get/Set OFF_Id, only used internally since OFF_Id is needed for Updates and deletes
        /// Not exposed to MVVM, so to make it readonly, remove the set a this should be fine
        /// </summary>
        public override int OFF_Id
        {
            // The setter also raises "Office" because the office shown depends on this id.
            get { return _model.OFF_Id; }
            set
            {
                if (_model.OFF_Id != value)
                {
                    _model.OFF_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("OFF_Id");
                    OnPropertyChanged("Office");
                }
            }
        }

        #endregion

        #region Properties which call OnPropertyChanged()

        /// <summary>
        /// Every setter here follows one pattern: compare, write to `_model`, set `DataChanged`,
        /// notify. Assigning the value already held does nothing, so it neither dirties the object
        /// nor raises events.
        /// </summary>
        public int FBS_Id
        {
            get
            {
                return _model.FBS_Id;
            }
            set
            {
                if (_model.FBS_Id != value)
                {
                    _model.FBS_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_Id");
                }
            }
        }
        public int FBS_DEL_Id
        {
            get
            {
                return _model.FBS_DEL_Id;
            }
            set
            {
                if (_model.FBS_DEL_Id != value)
                {
                    _model.FBS_DEL_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_DEL_Id");
                    OnPropertyChanged("DEL_Id");
                }
            }
        }
        /// <summary>
        /// The model stores a plain int and this property casts it to and from the enum. Five names
        /// are raised because the scan type name and the base `PSY_Id` and `PSY_Name` all derive
        /// from this value.
        /// </summary>
        public PSY_PackageScanType FBS_PSY_Id
        {
            get
            {
                return (PSY_PackageScanType)_model.FBS_PSY_Id;
            }
            set
            {
                if (_model.FBS_PSY_Id != (int)value)
                {
                    _model.FBS_PSY_Id = (int)value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_PSY_Id");
                    OnPropertyChanged("PackageScanType");
                    OnPropertyChanged("FBS_PSY_Name");
                    OnPropertyChanged("PSY_Name");
                    OnPropertyChanged("PSY_Id");
                }
            }
        }
        public int FBS_HUB_Id
        {
            get
            {
                return _model.FBS_HUB_Id;
            }
            set
            {
                if (_model.FBS_HUB_Id != value)
                {
                    _model.FBS_HUB_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_HUB_Id");
                    OnPropertyChanged("Hub");
                    OnPropertyChanged("HUB_Name");
                    OnPropertyChanged("HUB_Id");
                }
            }
        }
        public int FBS_USR_Id
        {
            get
            {
                return _model.FBS_USR_Id;
            }
            set
            {
                if (_model.FBS_USR_Id != value)
                {
                    _model.FBS_USR_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_USR_Id");
                    OnPropertyChanged("UserCreated");
                    OnPropertyChanged("USR_Id");
                }
            }
        }
        public int FBS_OFF_Id_Resource
        {
            get
            {
                return _model.FBS_OFF_Id_Resource;
            }
            set
            {
                if (_model.FBS_OFF_Id_Resource != value)
                {
                    _model.FBS_OFF_Id_Resource = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_OFF_Id_Resource");
                    OnPropertyChanged("Resource");
                }
            }
        }
        /// <summary>
        /// Changing the employee also raises `Resource`, `SecondaryResource` and `Supplier`,
        /// because those are computed from the resource ids. The vehicle and subcontractor setters
        /// below do the same.
        /// </summary>
        public int FBS_EMP_Id
        {
            get
            {
                return _model.FBS_EMP_Id;
            }
            set
            {
                if (_model.FBS_EMP_Id != value)
                {
                    _model.FBS_EMP_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_EMP_Id");
                    OnPropertyChanged("Resource");
                    OnPropertyChanged("SecondaryResource");
                    OnPropertyChanged("Supplier");
                    OnPropertyChanged("Employee");
                    OnPropertyChanged("EMP_Id");
                }
            }
        }
        public int FBS_VHC_Id
        {
            get
            {
                return _model.FBS_VHC_Id;
            }
            set
            {
                if (_model.FBS_VHC_Id != value)
                {
                    _model.FBS_VHC_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_VHC_Id");
                    OnPropertyChanged("Resource");
                    OnPropertyChanged("SecondaryResource");
                    OnPropertyChanged("Supplier");
                    OnPropertyChanged("Vehicle");
                    OnPropertyChanged("VHC_Id");
                }
            }
        }
        public int FBS_SCO_Id
        {
            get
            {
                return _model.FBS_SCO_Id;
            }
            set
            {
                if (_model.FBS_SCO_Id != value)
                {
                    _model.FBS_SCO_Id = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_SCO_Id");
                    OnPropertyChanged("Resource");
                    OnPropertyChanged("SecondaryResource");
                    OnPropertyChanged("Supplier");
                    OnPropertyChanged("Subcontractor");
                    OnPropertyChanged("SCO_Id");
                }
            }
        }
        public bool FBS_Pod
        {
            get
            {
                return _model.FBS_Pod;
            }
            set
            {
                if (_model.FBS_Pod != value)
                {
                    _model.FBS_Pod = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_Pod");
                }
            }
        }
        public DateTime FBS_ScanTime
        {
            get
            {
                return _model.FBS_ScanTime;
            }
            set
            {
                if (_model.FBS_ScanTime != value)
                {
                    _model.FBS_ScanTime = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_ScanTime");
                    OnPropertyChanged("ScanTime");
                }
            }
        }
        public DateTime? FBS_UndoScanTime
        {
            get
            { 
                return _model.FBS_UndoScanTime;
            }
            set
            {
                if (_model.FBS_UndoScanTime != value)
                {
                    _model.FBS_UndoScanTime = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_UndoScanTime");
                    OnPropertyChanged("UndoScanTime");
                }
            }
        }
        /// <summary>
        /// Unlike the `FBS_` properties, this setter only sets `DataChanged` and raises no
        /// property-changed event.
        /// </summary>
        public int UFS_Id
        {
            get
            {
                return _UFS_Id;
            }
            set
            {
                if (_UFS_Id != value)
                {
                    _UFS_Id = value;
                    DataChanged = true;
                }
            }
        }
        public string FBS_PSY_Name => base.PSY_Name;

        #endregion

        /// <summary>
        /// A null stored latitude reads as 0, and the setter compares against that 0. Example: with
        /// a null model value, assigning 0 leaves it null and `DataChanged` untouched, while
        /// assigning 51.5 stores 51.5. Longitude below behaves the same way.
        /// </summary>
        public decimal FBS_Latitude
        {
            get
            {
                return _model.FBS_Latitude.GetValueOrDefault(0);
            }
            set
            {
                if (_model.FBS_Latitude.GetValueOrDefault(0) != value)
                {
                    _model.FBS_Latitude = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_Latitude");
                }
            }
        }

        public decimal FBS_Longitude
        {
            get
            {
                return _model.FBS_Longitude.GetValueOrDefault(0);
            }
            set
            {
                if (_model.FBS_Longitude.GetValueOrDefault(0) != value)
                {
                    _model.FBS_Longitude = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_Longitude");
                }
            }
        }

        public string FBS_Comment
        {
            get
            {
                return _model.FBS_Comment;
            }
            set
            {
                if (_model.FBS_Comment != value)
                {
                    _model.FBS_Comment = value;
                    DataChanged = true;
                    OnPropertyChanged("FBS_Comment");
                }
            }
        }

        /// <summary>
        /// The creating user is looked up under the scan's own `OFF_Id`. Employee, vehicle and
        /// subcontractor are looked up under `FBS_OFF_Id_Resource`, which can name a different
        /// office.
        /// </summary>
        public ApplicationUser UserCreated => _cache.ApplicationUsers.GetSingle(OFF_Id, FBS_USR_Id, true);
        public Employee Employee => _cache.Employees.GetSingle(FBS_OFF_Id_Resource, FBS_EMP_Id, true);
        public Vehicle Vehicle => _cache.Vehicles.GetSingle(FBS_OFF_Id_Resource, FBS_VHC_Id, true);
        public Subcontractor Subcontractor => _cache.Subcontractors.GetSingle(FBS_OFF_Id_Resource, FBS_SCO_Id, true);
        /// <summary>
        /// The supplier is chosen by the office's master resource type. With a vehicle type it is
        /// the vehicle's supplier; for every other type it is the employee's supplier. The result
        /// is null when the chosen resource is not found.
        /// </summary>
        public Supplier Supplier
        {
            get
            {
                if (_cache.Offices.GetSingle(this.OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.VHC_Vehicle_1)
                {
                    return Vehicle?.Supplier;
                }
                else
                {
                    return Employee?.Supplier;
                }
            }
        }

        /// <summary>
        /// With no parent delivery this defers to the base rule. Otherwise it returns true as soon
        /// as one active POD has `POT_Complete` equal to true; active PODs with any other value
        /// never count.
        /// </summary>
        public override bool HasFinalPod
        {
            get
            {
                if (Delivery == null)
                    return base.HasFinalPod;

                foreach (POD pod in Delivery.PODs.ActiveItems)
                {
                    if (pod.POT_Complete == true)
                        return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Any active POD counts here, complete or not, so `HasPod` can be true while `HasFinalPod`
        /// is false.
        /// </summary>
        public bool HasPod
        {
            get
            {
                if (Delivery == null)
                    return false;

                return Delivery.PODs.ActiveItems.Count > 0;
            }
        }

        /// <summary>
        /// This constructor always throws after storing its dependencies, so no usable object comes
        /// from it. `FreightBillScanFactory.Create()` with no arguments ends in this exception.
        /// </summary>
        public FreightBillScan(IFreightBillScanFactory dataFreightBillScanFactory,
                               IOrderDataStructure orderDataStructureDataSource,
                               ICyritiaLogger cyritiaLogger,
                               ICache cache) : base(cyritiaLogger, cache, null)
        {
            _dataFreightBillScanFactory = dataFreightBillScanFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;

            throw new System.Exception("Do not use, only to allow generic");
        }

        /// <summary>
        /// When `model` is null, `Load` is skipped, and `_model` and `XXX_Id_Database` stay as the
        /// base constructor leaves them.
        /// </summary>
        public FreightBillScan(IFreightBillScanFactory dataFreightBillScanFactory,
                               IOrderDataStructure orderDataStructureDataSource,
                               ICyritiaLogger cyritiaLogger,
                               ICache cache,
                               Delivery parent,
                               Model.Order.FreightBillScan? model = null) : base(cyritiaLogger, cache, parent)
        {
            _dataFreightBillScanFactory = dataFreightBillScanFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;

            if (model != null)
            {
                Load(model);
            }
        }

        /// <summary>
        /// Set memory variables to those in the in the model passed
        /// </summary>
        /// <param name="model"></param>
        internal override void Load(Model.Order.FreightBillScan model)
        {
            // Unlike `GoodsItem.Load`, this does not clear `DataChanged`.
            _model = model;
            XXX_Id_Database = XXX_Id;
        }

        /// <summary>
        /// Call to save this object to the database, catches errors etc
        /// </summary>
        /// <returns>true - success, false - failed</returns>
        public bool Save()
        {
            // Only `ErrorSavingException` is caught and logged; any other exception from
            // `SaveToDB` passes to the caller.
            try
            {
                SaveToDB();
                return true;
            }
            catch (ErrorSavingException ex)
            {
                _cyritiaLogger.LogError(ex, "");

                // Not 100% sure we want to go this far, or handle in UI layer
                // If can't save could undo all the setting of memory vars to show user before save
                return false;
            }
        }

        /// <summary>
        /// Save the current object to the database
        /// This can be called from external systems also so can be used to just save quickly without any viewmodel
        /// </summary>
        [Model.MethodAccess(ACL_AccessLevel.ACL_Update_2)]
        internal void SaveToDB()
        {
            // Save changes to the database storage and return results
            DataSet ds = _orderDataStructureDataSource.SaveFreightBillScan(OFF_Id, FBS_Id, FBS_HUB_Id, FBS_USR_Id, FBS_OFF_Id_Resource, FBS_EMP_Id, FBS_VHC_Id, FBS_SCO_Id,
                FBS_ScanTime, FBS_UndoScanTime, UFS_Id, (int)FBS_PSY_Id, FBS_Latitude, FBS_Longitude, FBS_Comment);

            // If data returned, set id's on this object
            if (!Util.DataSetEmpty(ds))
            {
                // The first row of the first table carries the saved ids. They are written through
                // the setters, so a changed id raises notifications and sets `DataChanged`.
                // Example: a new scan with `FBS_Id` 0 that the server saves as 1234 ends with
                // `FBS_Id` 1234.
                DataRow dr = ds.Tables[0].Rows[0];

                OFF_Id = System.Convert.ToInt32(dr["OFF_Id"]);
                FBS_Id = System.Convert.ToInt32(dr["FBS_Id"]);

                // If 0 then it failed
                if (FBS_Id == 0)
                {
                    // A returned `FBS_Id` of 0 throws with `false` as the first argument, while an
                    // empty result set throws with `true`. Callers can tell the two failures apart
                    // by that flag.
                    throw new ErrorSavingException(false, "SaveFreightBillScan");
                }
            }
            else
            {
                throw new ErrorSavingException(true, "SaveFreightBillScan");
            }
        }

        /// <summary>
        /// Delete the current object in the database
        /// </summary>
        [Model.MethodAccess(ACL_AccessLevel.ACL_Delete_3)]
        public void DeleteFromDB()
        {
            // The delete is sent only when both ids are nonzero. A scan that was never saved, with
            // `FBS_Id` 0, returns quietly without calling the data source.
            if ((OFF_Id != 0 && FBS_Id != 0))
            {
                // Save changes to the database storage and return results
                if (!_orderDataStructureDataSource.DeleteFreightBillScan(OFF_Id, FBS_Id))
                {
                    throw new ErrorSavingException(true, "DeleteFreightBillScan");
                }
            }
        }

        /// <summary>
        /// Create a copy of this item, either for a new delivery or a child item
        /// </summary>
        /// <returns>New item copy</returns>
        public FreightBillScan Copy(Delivery target, CopyMode mode)
        {
            // The factory creates the target with no model, and the static `Copy` then overwrites
            // its fields.
            FreightBillScan y = _dataFreightBillScanFactory.Create(target);

            Copy(this, y, mode);

            return y;
        }

        public static void Copy(FreightBillScan x, FreightBillScan y, CopyMode mode)
        {
            // `NoActions` stays true for the whole field copy and is cleared at the end.
            y.NoActions = true;

            // Ids
            if (mode == CopyMode.Exact)
            {
                y.FBS_Id = x.FBS_Id;
                y.FBS_DEL_Id = x.FBS_DEL_Id;
            }
            else
            {
                // In any mode other than `Exact`, the copy carries no scan or delivery id from the
                // source, so its ids start at 0.
                y.FBS_Id = 0;
                y.FBS_DEL_Id = 0;
            }

            // Organisation is set from Order


            // Copy all the fields
            y.OFF_Id = x.OFF_Id;

            y.FBS_HUB_Id = x.FBS_HUB_Id;
            y.FBS_USR_Id = x.FBS_USR_Id;
            y.FBS_OFF_Id_Resource = x.FBS_OFF_Id_Resource;
            y.FBS_EMP_Id = x.FBS_EMP_Id;
            y.FBS_VHC_Id = x.FBS_VHC_Id;
            y.FBS_SCO_Id = x.FBS_SCO_Id;
            // `FBS_Pod` is not among the copied fields, so the target keeps its own value.
            y.FBS_Comment = x.FBS_Comment;

            y.FBS_ScanTime = x.FBS_ScanTime;
            y.FBS_UndoScanTime = x.FBS_UndoScanTime;

            // `UFS_Id` is copied separately because it is not stored in `_model`.
            y.UFS_Id = x.UFS_Id;

            y.FBS_PSY_Id = x.FBS_PSY_Id;

            y.FBS_Latitude = x.FBS_Latitude;
            y.FBS_Longitude = x.FBS_Longitude;

            y.NoActions = false;
        }

        /// <summary>
        /// Only the listed field names set the `FreightBillScan` flag. Changes to `FBS_Comment`,
        /// `FBS_Pod`, `FBS_Id`, `FBS_DEL_Id` or `OFF_Id` leave it false. An empty change list
        /// returns a `SyncChanges` with no flag set by this method.
        /// </summary>
        internal SyncChanges CheckChanges()
        {
            SyncChanges syncChanges = new SyncChanges();

            List<ModelDataChange> changes = _model.GetChanges<Model.Order.FreightBillScan>();

            foreach (var change in changes)
            {
                switch (change.Name)
                {
                    case "FBS_HUB_Id":
                    case "FBS_USR_Id":
                    case "FBS_EMP_Id":
                    case "FBS_VHC_Id":
                    case "FBS_SCO_Id":
                    case "FBS_PSY_Id":
                    case "FBS_OFF_Id_Resource":
                    case "FBS_ScanTime":
                    case "FBS_Latitude":
                    case "FBS_UndoScanTime":
                    case "FBS_Longitude":
                        syncChanges.FreightBillScan = true;
                        break;

                    default:
                        break;
                }
            }

            return syncChanges;
        }

        /// <summary>
        /// Scans are ordered by scan time alone. Example: a 09:00 scan compared with a 10:00 scan
        /// gives a negative result. `obj` must be a `FreightBillScan`, or the cast throws.
        /// </summary>
        public int CompareTo(object obj)
        {
            FreightBillScan other = (FreightBillScan)obj;
            return this.FBS_ScanTime.CompareTo(other.FBS_ScanTime);
        }
    }
}
