/*
 * Wraps one stored package scan record in a bindable object and builds those objects through a
 * small factory. Each key property reads and writes the underlying model, sets DataChanged and
 * raises change notices for itself and for the properties derived from it. Derived properties look
 * up users, resources and suppliers in the shared cache, and look through the owning delivery's
 * PODs to answer proof-of-delivery questions. Save, delete and the unknown-scan update go through
 * IOrderDataStructure. After a save, the office and scan ids returned by the data source are
 * written back onto the object.
 */
using System;
using System.Collections.Generic;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Employee = Cyritia.Main.Common.CacheItems.SelectableItems.Employee;
using Subcontractor = Cyritia.Main.Common.CacheItems.SelectableItems.Subcontractor;
using Supplier = Cyritia.Main.Common.CacheItems.SelectableItems.Supplier;
using Vehicle = Cyritia.Main.Common.CacheItems.SelectableItems.Vehicle;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// Hands the same data source, logger and cache to every scan it builds, and passes itself in so
/// that a scan can later create copies through the same factory.
/// </summary>
public class PackageScanFactory : IPackageScanFactory
{
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;
    public PackageScanFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
    {
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
    }

    /// <summary>
    /// Calls the PackageScan constructor that has no parent, and that constructor always throws, so
    /// this overload never returns a scan.
    /// </summary>
    public PackageScan Create()
    {
        return new PackageScan(this, _orderDataStructureDataSource, _cyritiaLogger, _cache);
    }

    /// <summary>
    /// Builds a scan under a delivery. A model is loaded only when one is given; with a null model
    /// the scan starts with no stored record, as Copy relies on.
    /// </summary>
    public PackageScan Create(Delivery parent, Package? package = null, Cyritia.Main.Model.Order.PackageScan? model = null)
    {
        return new PackageScan(this, _orderDataStructureDataSource, _cyritiaLogger, _cache, parent, package, model);
    }
}

/// <summary>
/// A scan's state is split in two. The persisted columns live in _model, which Load replaces.
/// UPS_Id, SpecialStatus, PodReceiverName and MarkedForDeletion are plain fields on this object and
/// are not part of the model.
/// </summary>
[ClassAccess(AOB_AccessObject.PackageScan)]
public class PackageScan : ScanBase<Cyritia.Main.Model.Order.PackageScan>, IComparable
{
    /// <summary>
    /// Copy uses this factory, so a copied scan gets the same dependencies as the original.
    /// </summary>
    protected readonly IPackageScanFactory _dataPackageScanFactory;
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    #region XAMMl Dependent property fields

    /// <summary>
    /// Set through UPS_Id. It is sent to the save and the unknown-scan update, but because it is
    /// not on _model, CheckChanges never reports a change to it.
    /// </summary>
    private int _UPS_Id = 0;
    /// <summary>
    /// Shown by Status in place of the computed status text whenever it is non-empty.
    /// </summary>
    private string _specialStatus;
    /// <summary>
    /// Null means the POD search has not run yet. After the first read it holds the found name or
    /// an empty string, and later reads return that value without searching again.
    /// </summary>
    private string _podReceiverName = null;
    /// <summary>
    /// A plain field: changing it raises no notice and does not set DataChanged.
    /// </summary>
    public bool MarkedForDeletion = false;
    #endregion

    
    #region Parent Properties
    /// <summary>
    /// These overrides expose the PSC_ columns under the names the base class uses, so code that
    /// works on the base class reads this scan's values.
    /// </summary>
    public override int HUB_Id => PSC_HUB_Id;
    public override PSY_PackageScanType PSY_Id => PSC_PSY_Id;
    public override DateTime ScanTime => PSC_ScanTime;
    public override DateTime? UndoScanTime => PSC_UndoScanTime;
    public override int OFF_Id_Resource => PSC_OFF_Id_Resource;
    public override int SCO_Id => PSC_SCO_Id;
    public override int EMP_Id => PSC_EMP_Id;
    public override int VHC_Id => PSC_VHC_Id;
    public override int USR_Id => PSC_USR_Id;
    /// <summary>
    /// Gives an empty string rather than null when no package is attached.
    /// </summary>
    public override string PackageId => Package != null ? Package.PAC_PackageId : string.Empty;

    /// <summary>
    /// The base class holds the parent. It is cast here, so the result is null if the parent is not
    /// a Delivery.
    /// </summary>
    public Delivery Delivery { get { return this.Parent as Delivery; } }
    public Package Package { get; set; }
    /// <summary>
    /// Looks up the carrier by this scan's office and PSC_LCA_Id in the parent delivery's carrier
    /// collection. The result is null when there is no parent delivery.
    /// </summary>
    public LoadCarrier LoadCarrier { get { return Delivery?.LoadCarriers[OFF_Id, PSC_LCA_Id]; } }
    /// <summary>
    /// Any non-zero carrier id marks this as a carrier scan rather than a plain package scan.
    /// </summary>
    public override bool IsLoadCarrierScan { get { return PSC_LCA_Id != 0; } }

    #endregion

    /// <summary>
    /// The generic id the base class uses. It is the same value as PSC_Id, so setting either one
    /// changes both.
    /// </summary>
    public override int XXX_Id
    {
        get
        {
            return PSC_Id;
        }

        set
        {
            PSC_Id = value;
        }
    }
    /// <summary>
    /// Also raises a notice for Office, because that value depends on this id.
    /// </summary>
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
                this.DataChanged = true;
                OnPropertyChanged(nameof(OFF_Id));
                OnPropertyChanged(nameof(Office));
            }
        }
    }
    public int PSC_Id
    {
        get
        {
            return _model.PSC_Id;
        }

        set
        {
            if (_model.PSC_Id != value)
            {
                _model.PSC_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_Id));
            }
        }
    }
    public override int DEL_Id
    {
        get
        {
            return _model.DEL_Id;
        }

        set
        {
            if (_model.DEL_Id != value)
            {
                _model.DEL_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(DEL_Id));
            }
        }
    }
    /// <summary>
    /// Stored in the model as an int and cast to the enum on each read. The setter compares int
    /// values, so assigning the value already held raises no notices.
    /// </summary>
    public PSY_PackageScanType PSC_PSY_Id
    {
        get
        {
            return (PSY_PackageScanType)_model.PSC_PSY_Id;
        }

        set
        {
            if (_model.PSC_PSY_Id != (int)value)
            {
                _model.PSC_PSY_Id = (int)value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSY_Id));
                OnPropertyChanged(nameof(PSC_PSY_Id));
                OnPropertyChanged(nameof(PSC_PSY_Name));
                OnPropertyChanged(nameof(PSY_Name));
                OnPropertyChanged(nameof(PackageScanType));
            }
        }
    }
    public int PSC_PAC_Id
    {
        get
        {
            return _model.PSC_PAC_Id;
        }

        set
        {
            if (_model.PSC_PAC_Id != value)
            {
                _model.PSC_PAC_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_PAC_Id));
            }
        }
    }
    /// <summary>
    /// Raises notices for Hub and HUB_Name as well, so bound displays of the hub refresh when only
    /// the id changes.
    /// </summary>
    public int PSC_HUB_Id
    {
        get
        {
            return _model.PSC_HUB_Id;
        }

        set
        {
            if (_model.PSC_HUB_Id != value)
            {
                _model.PSC_HUB_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(HUB_Id));
                OnPropertyChanged(nameof(PSC_HUB_Id));
                OnPropertyChanged(nameof(Hub));
                OnPropertyChanged(nameof(HUB_Name));
            }
        }
    }
    public int PSC_USR_Id
    {
        get
        {
            return _model.PSC_USR_Id;
        }

        set
        {
            if (_model.PSC_USR_Id != value)
            {
                _model.PSC_USR_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_USR_Id));
                OnPropertyChanged(nameof(UserCreated));
                OnPropertyChanged(nameof(USR_Id));
            }
        }
    }
    
    /// <summary>
    /// Like the other key setters, this one sets DataChanged, so changing only the load carrier
    /// marks the scan as changed.
    /// </summary>
    public int PSC_LCA_Id
    {
        get
        {
            return _model.PSC_LCA_Id;
        }

        set
        {
            if (_model.PSC_LCA_Id != value)
            {
                _model.PSC_LCA_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_LCA_Id));
            }
        }
    }
    public int PSC_OFF_Id_Resource
    {
        get
        {
            return _model.PSC_OFF_Id_Resource;
        }

        set
        {
            if (_model.PSC_OFF_Id_Resource != value)
            {
                _model.PSC_OFF_Id_Resource = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_OFF_Id_Resource));
                OnPropertyChanged(nameof(OFF_Id_Resource));
            }
        }
    }
    /// <summary>
    /// Resource, SecondaryResource and Supplier all depend on the resource ids, so the employee,
    /// vehicle and subcontractor setters each raise notices for all three.
    /// </summary>
    public int PSC_EMP_Id
    {
        get
        {
            return _model.PSC_EMP_Id;
        }

        set
        {
            if (_model.PSC_EMP_Id != value)
            {
                _model.PSC_EMP_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_EMP_Id));
                OnPropertyChanged(nameof(Resource));
                OnPropertyChanged(nameof(SecondaryResource));
                OnPropertyChanged(nameof(Supplier));
                OnPropertyChanged(nameof(Employee));
                OnPropertyChanged(nameof(EMP_Id));
            }
        }
    }
    public int PSC_VHC_Id
    {
        get
        {
            return _model.PSC_VHC_Id;
        }

        set
        {
            if (_model.PSC_VHC_Id != value)
            {
                _model.PSC_VHC_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_VHC_Id));
                OnPropertyChanged(nameof(Resource));
                OnPropertyChanged(nameof(SecondaryResource));
                OnPropertyChanged(nameof(Supplier));
                OnPropertyChanged(nameof(Vehicle));
                OnPropertyChanged(nameof(VHC_Id));
            }
        }
    }
    public int PSC_SCO_Id
    {
        get
        {
            return _model.PSC_SCO_Id;
        }

        set
        {
            if (_model.PSC_SCO_Id != value)
            {
                _model.PSC_SCO_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_SCO_Id));
                OnPropertyChanged(nameof(Resource));
                OnPropertyChanged(nameof(SecondaryResource));
                OnPropertyChanged(nameof(Supplier));
                OnPropertyChanged(nameof(Subcontractor));
                OnPropertyChanged(nameof(SCO_Id));
            }
        }
    }
    public DateTime PSC_ScanTime
    {
        get
        {
            return _model.PSC_ScanTime;
        }

        set
        {
            if (_model.PSC_ScanTime != value)
            {
                _model.PSC_ScanTime = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_ScanTime));
                OnPropertyChanged(nameof(ScanTime));
            }
        }
    }
    public DateTime? PSC_UndoScanTime
    {
        get
        {
            return _model.PSC_UndoScanTime;
        }

        set
        {
            if (_model.PSC_UndoScanTime != value)
            {
                _model.PSC_UndoScanTime = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_UndoScanTime));
                OnPropertyChanged(nameof(UndoScanTime));
            }
        }
    }
	public override string ScanComment => PSC_Comment;
    public string PSC_Comment
    {
        get
        {
            return _model.PSC_Comment;
        }

        set
        {
            if (_model.PSC_Comment != value)
            {
                _model.PSC_Comment = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_Comment));
            }
        }
    }
    /// <summary>
    /// A null value in the model reads as 0. Assigning 0 while the model holds null counts as no
    /// change, so the model stays null and DataChanged is not set; latitude and longitude behave
    /// the same way.
    /// </summary>
    public int PSC_BatchId
    {
        get
        {
            return _model.PSC_BatchId.GetValueOrDefault(0);
        }

        set
        {
            if (_model.PSC_BatchId.GetValueOrDefault(0) != value)
            {
                _model.PSC_BatchId = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_BatchId));
            }
        }
    }
    public decimal PSC_Latitude
    {
        get
        {
            return _model.PSC_Latitude.GetValueOrDefault(0);
        }

        set
        {
            if (_model.PSC_Latitude.GetValueOrDefault(0) != value)
            {
                _model.PSC_Latitude = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_Latitude));
            }
        }
    }
    public decimal PSC_Longitude
    {
        get
        {
            return _model.PSC_Longitude.GetValueOrDefault(0);
        }

        set
        {
            if (_model.PSC_Longitude.GetValueOrDefault(0) != value)
            {
                _model.PSC_Longitude = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(PSC_Longitude));
            }
        }
    }
    /// <summary>
    /// A coordinate that is exactly 0 counts as missing. For example, latitude 51.5 with longitude
    /// 0 gives false.
    /// </summary>
    public bool HasLatitudeAndLongitude => PSC_Latitude != 0 && PSC_Longitude != 0;

    #region Xamml dependant properties
    /// <summary>
    /// Sets DataChanged like the model-backed properties do, but the value is kept on this object
    /// and not in _model.
    /// </summary>
    public int UPS_Id
    {
        get
        {
            return _UPS_Id;
        }

        set
        {
            if (_UPS_Id != value)
            {
                _UPS_Id = value;
                this.DataChanged = true;
                OnPropertyChanged(nameof(UPS_Id));
            }
        }
    }
    public string PSC_PSY_Name => PSY_Name;

    /// <summary>
    /// When there is no package or delivery, the base class gives the answer; otherwise the answer
    /// comes only from the delivery's PODs.
    /// </summary>
    public override bool HasFinalPod
    {
        get
        {
            if (this.Package == null || this.Package.Delivery == null)
            {
                return base.HasFinalPod;
            }

            foreach (POD pod in this.Package.Delivery.PODs)
            {
                // Only PODs flagged complete or partial package type count as final; any other POD
                // is skipped.
                if (pod.POT_Complete || pod.POT_PartialPackageType)
                {
                    foreach (PackagePOD packagePOD in pod.PackagePODs)
                    {
                        // A link matches when it refers to this same Package and its scan carries
                        // this scan's PSC_Id. The id check compares values, not scan objects.
                        if (packagePOD.Package == Package && packagePOD.PackageScan != null && packagePOD.PackageScan.PSC_Id == this.PSC_Id)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }
    }
    /// <summary>
    /// Uses the same match as HasFinalPod, but any POD type counts, and with no package or delivery
    /// the answer is false instead of the base class result.
    /// </summary>
    public bool HasPod
    {
        get
        {
            if (this.Package == null || this.Package.Delivery == null)
            {
                return false;
            }

            foreach (POD pod in this.Package.Delivery.PODs)
            {
                foreach (PackagePOD packagePOD in pod.PackagePODs)
                {
                    if (packagePOD.Package == Package && packagePOD.PackageScan != null && packagePOD.PackageScan.PSC_Id == this.PSC_Id)
                    {
                        return true;
                    }
                }
            }

            return false;
        }
    }
    /// <summary>
    /// Display-only: it raises notices for itself and Status but does not set DataChanged.
    /// </summary>
    internal string SpecialStatus
    {
        get
        {
            return _specialStatus;
        }
        set
        {
            if (_specialStatus != value)
            {
                _specialStatus = value;
                OnPropertyChanged(nameof(SpecialStatus));
                OnPropertyChanged(nameof(Status));
            }
        }
    }
    /// <summary>
    /// A set value, even an empty string, stops the lazy search from running.
    /// </summary>
    public string PodReceiverName
    {
        get
        {
            if (_podReceiverName == null && this.Package?.Delivery != null)
            {
                // Without a package or delivery there is nothing to search, as in HasPod and
                // HasFinalPod.
                foreach (POD pod in this.Package.Delivery.PODs)
                {
                    foreach (PackagePOD packagePOD in pod.PackagePODs)
                    {
                        // A link matches by this scan's non-zero PSC_Id or by a non-zero UPS_Id
                        // shared with the linked scan. The loop does not stop at a match, so the
                        // last matching POD in loop order supplies the name.
                        if ((packagePOD.PPD_PSC_Id == PSC_Id && packagePOD.PPD_PSC_Id != 0) || (packagePOD.PackageScan != null && packagePOD.PackageScan.UPS_Id == UPS_Id && packagePOD.PackageScan.UPS_Id != 0))
                        {
                            _podReceiverName = pod.POD_Name;
                        }
                    }
                }                
                
            }

            // Storing the empty string marks the search as done, so a scan with no matching POD
            // does not search again on later reads.
            if (_podReceiverName == null)
            {
                return _podReceiverName = string.Empty;
            }

            return _podReceiverName;
        }

        set
        {
            if (_podReceiverName != value)
            {
                _podReceiverName = value;
                OnPropertyChanged(nameof(PodReceiverName));
            }
        }
    }
    /// <summary>
    /// Read-only. It refreshes through SpecialStatus's notice; there is no setter of its own.
    /// </summary>
    public string Status
    {
        get
        {
            if (!string.IsNullOrEmpty(_specialStatus))
            {
                return _specialStatus;
            }

            return GetStatusString();
        }
    }
    #endregion
    #region Selectable item properties


    #region Cross object selectables
    
    /// <summary>
    /// Looked up by the scan's own office, while the resource lookups below use
    /// PSC_OFF_Id_Resource.
    /// </summary>
    public ApplicationUser UserCreated
    {
        get
        {
            return _cache.ApplicationUsers.GetSingle(OFF_Id, PSC_USR_Id, true);
        }
    }
    public Employee Employee
    {
        get
        {
            // Keyed by the resource office and the employee id. Vehicle and Subcontractor use the
            // same key pattern with their own ids.
            return _cache.Employees.GetSingle(PSC_OFF_Id_Resource, PSC_EMP_Id, true);
        }
    }
    public Vehicle Vehicle
    {
        get
        {
            return _cache.Vehicles.GetSingle(PSC_OFF_Id_Resource, PSC_VHC_Id, true);
        }
    }
    public Subcontractor Subcontractor
    {
        get
        {
            return _cache.Subcontractors.GetSingle(PSC_OFF_Id_Resource, PSC_SCO_Id, true);
        }
    }
    /// <summary>
    /// Which resource gives the supplier is chosen by the master resource type of the scan's
    /// office. For Vehicle it is the vehicle's supplier; for any other type it is the employee's.
    /// Either can be null when the resource is not found.
    /// </summary>
    public Supplier Supplier
    {
        get
        {
            if (_cache.Offices.GetSingle(OFF_Id).OFF_MRT_Id == MRT_MasterResourceType.Vehicle)
            {
                return this.Vehicle?.Supplier;
            }

            return this.Employee?.Supplier;
        }
    }
    /// <summary>
    /// Resource comes from the base class. A null resource gives an empty string, and
    /// SecondaryResourceName works the same way.
    /// </summary>
    public string ResourceName
    {
        get
        {
            if (this.Resource == null)
            {
                return string.Empty;
            }

            return this.Resource.Name;
        }
    }
    public string SecondaryResourceName
    {
        get
        {
            if (this.SecondaryResource == null)
            {
                return string.Empty;
            }

            return this.SecondaryResource.Name;
        }
    }
    #endregion
    #endregion
    /// <summary>
    /// Always throws after storing its dependencies. Usable scans come only from the overload that
    /// takes a parent Delivery.
    /// </summary>
    public PackageScan(IPackageScanFactory dataPackageScanFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache) : base(cyritiaLogger, cache, null)
    {
        this._dataPackageScanFactory = dataPackageScanFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;

        throw new Exception("Do not use, only to allow generic");
    }

    /// <summary>
    /// The parent is handed to the base class, and Package is set before any model is loaded.
    /// </summary>
    public PackageScan(IPackageScanFactory dataPackageScanFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache, Delivery parent, Package? package = null, Cyritia.Main.Model.Order.PackageScan? model = null) : base (cyritiaLogger, cache, parent)
    {
        this._dataPackageScanFactory = dataPackageScanFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;

        this.Package = package;

        if (model != null)
        {
            Load(model);
        }
    }

    /// <summary>
    /// Replaces the model wholesale, without raising property notices, and records the loaded id as
    /// XXX_Id_Database.
    /// </summary>
    internal override void Load(Cyritia.Main.Model.Order.PackageScan model)
    {
        _model = model;

        XXX_Id_Database = XXX_Id;
    }
    /// <summary>
    /// Turns only ErrorSavingException into a logged false result; any other exception from the
    /// save reaches the caller.
    /// </summary>
    public bool Save()
    {
        try
        {
            SaveToDB();
            return true;
        }
        catch (ErrorSavingException ex)
        {
            _cyritiaLogger.LogError(ex, string.Empty);
            return false;
        }
    }
    /// <summary>
    /// Sends every persisted value in one call and then copies OFF_Id and PSC_Id from the first row
    /// of the first returned table. Those setters mark the scan changed again if the values differ.
    /// </summary>
    [MethodAccess(ACL_AccessLevel.Save)]
    internal void SaveToDB()
    {
        // PSC_PSY_Id is passed twice, once in the scan type position and again after _UPS_Id; both
        // receive the same int value. The server hands only the second one, PSY_Id, to the stored
        // procedure, and the save has no load carrier parameter.
        System.Data.DataSet ds = _orderDataStructureDataSource.SavePackageScan(OFF_Id, PSC_Id, PSC_PAC_Id, PSC_HUB_Id, PSC_USR_Id, PSC_OFF_Id_Resource, PSC_EMP_Id, PSC_VHC_Id, PSC_SCO_Id, (int)PSC_PSY_Id, PSC_ScanTime, PSC_UndoScanTime, PSC_Comment, PSC_BatchId, _UPS_Id, (int)PSC_PSY_Id, PSC_Latitude, PSC_Longitude);

        // An empty result set throws with the flag true.
        if (!Cyritia.Main.Utility.Util.DataSetEmpty(ds))
        {
            //All update from database
            System.Data.DataRow row = ds.Tables[0].Rows[0];
            OFF_Id = Convert.ToInt32(row["OFF_Id"]);
            PSC_Id = Convert.ToInt32(row["PSC_Id"]);

            // A returned row whose id is 0 throws with the flag false. The office id has already
            // been overwritten by then.
            if (PSC_Id == 0)
            {
                throw new ErrorSavingException(false, "SavePackageScan");
            }
        }
        else
        {
            throw new ErrorSavingException(true, "SavePackageScan");
        }
    }
    /// <summary>
    /// A scan with either id still 0 is skipped without any call. A data source result of false
    /// throws ErrorSavingException, which is not caught here.
    /// </summary>
    [MethodAccess(ACL_AccessLevel.Delete)]
    public void DeleteFromDB()
    {
        if (OFF_Id != 0 && PSC_Id != 0)
        {
            bool success = _orderDataStructureDataSource.DeletePackageScan(OFF_Id, PSC_Id);
            if (!success)
            {
                throw new ErrorSavingException(true, "DeletePackageScan");
            }
        }
    }
    
    /// <summary>
    /// Builds an empty scan under the target delivery and package, then fills it through the static
    /// Copy.
    /// </summary>
    public PackageScan Copy(Delivery target, Package package, CopyMode mode)
    {
        PackageScan copy = this._dataPackageScanFactory.Create(target, package, null);
        Copy(this, copy, mode);
        return copy;
    }

    /// <summary>
    /// Copies values through the public setters, so each assignment can set DataChanged and raise
    /// notices on y. NoActions is set for the duration of the copy and cleared at the end.
    /// </summary>
    public static void Copy(PackageScan x, PackageScan y, CopyMode mode)
    {
        y.NoActions = true;
        // Exact mode keeps the scan, delivery and package ids. Every other mode resets them to 0,
        // so the copy has no stored id until SaveToDB writes PSC_Id back from the returned row.
        if (mode == CopyMode.Exact)
        {
            y.PSC_Id = x.PSC_Id;
            y.DEL_Id = x.DEL_Id;
            y.PSC_PAC_Id = x.PSC_PAC_Id;
        }
        else
        {
            y.PSC_Id = 0;
            y.DEL_Id = 0;
            y.PSC_PAC_Id = 0;
        }
        // Batch id and load carrier are not copied and keep their defaults on the copy.
        y.OFF_Id = x.OFF_Id;

        y.PSC_HUB_Id = x.PSC_HUB_Id;
        y.PSC_USR_Id = x.PSC_USR_Id;
        y.PSC_OFF_Id_Resource = x.PSC_OFF_Id_Resource;
        y.PSC_EMP_Id = x.PSC_EMP_Id;
        y.PSC_VHC_Id = x.PSC_VHC_Id;
        y.PSC_SCO_Id = x.PSC_SCO_Id;
        y.PSC_Comment = x.PSC_Comment;
        y.PSC_ScanTime = x.PSC_ScanTime;
        y.PSC_UndoScanTime = x.PSC_UndoScanTime;
        y.UPS_Id = x.UPS_Id;
        // The scan type is copied after UPS_Id, and its setter raises the type and name notices on
        // the copy.
        y.PSC_PSY_Id = x.PSC_PSY_Id;
        y.PSC_Latitude = x.PSC_Latitude;
        y.PSC_Longitude = x.PSC_Longitude;

        // Cleared only after every field has been assigned.
        y.NoActions = false;
    }

    /// <summary>
    /// Always returns an object, never null. Its PackageScan flag is set when any listed model
    /// property has changed.
    /// </summary>
    internal SyncChanges? CheckChanges()
    {
        //Only checks up to PackageScan
        SyncChanges pChanges = new SyncChanges();
        List<ModelDataChange> changes = _model.GetChanges<Cyritia.Main.Model.Order.PackageScan>();
        foreach (ModelDataChange change in changes)
        {
            switch (change.Name)
            {
                case nameof(PSC_PAC_Id):
                case nameof(PSC_PSY_Id):
                case nameof(PSC_HUB_Id):
                case nameof(PSC_USR_Id):
                case nameof(PSC_LCA_Id):
                case nameof(PSC_EMP_Id):
                case nameof(PSC_VHC_Id):
                case nameof(PSC_SCO_Id):
                case nameof(PSC_OFF_Id_Resource):
                case nameof(PSC_ScanTime):
                case nameof(PSC_Latitude):
                case nameof(PSC_UndoScanTime):
                case nameof(PSC_Longitude):
                    pChanges.PackageScan = true;
                    break;
                // Changes to PSC_Comment, PSC_BatchId, OFF_Id, DEL_Id and PSC_Id, and to any
                // unlisted name, do not set the flag.
                default:
                    break;
            }
        }

        return pChanges;
    }
    /// <summary>
    /// Orders scans by scan time, earliest first. For example, a scan at 08:00 sorts before one at
    /// 09:30, and equal times compare as 0.
    /// </summary>
    public int CompareTo(object obj)
    {
        PackageScan packageScan = obj as PackageScan;
        return PSC_ScanTime.CompareTo(packageScan.PSC_ScanTime);
    }

    /// <summary>
    /// Sends the office, unknown-scan and scan ids as they are now, so it needs a saved PSC_Id to
    /// refer to a stored scan.
    /// </summary>
    [MethodAccess(ACL_AccessLevel.Save)]
    public void UpdateUnknownPackageScan()
    {
        this._orderDataStructureDataSource.UpdateUnknownPackageScan(OFF_Id, UPS_Id, PSC_Id);
    }
}
