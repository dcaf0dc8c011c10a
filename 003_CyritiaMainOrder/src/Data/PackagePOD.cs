/*
 * Wraps a PackageProofOfDelivery model holding an OFF_Id, its own PPD_Id and three reference ids:
 * PPD_PAC_Id, PPD_POD_Id and PPD_PSC_Id. It saves or deletes that record through the order data
 * structure source. Each id setter writes to the model only when the value differs, then sets
 * DataChanged and raises PropertyChanged. Usable instances come from PackagePODFactory with a
 * parent Delivery, and a given model is loaded at construction. SaveToDB writes the current ids
 * and reads the stored ids back, and Copy goes through the factory so it can keep or reset the
 * ids.
 */
using System;
using System.Linq;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using PackageProofOfDelivery = Cyritia.Main.Model.Order.PackageProofOfDelivery;
using Tables = Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data;

[ClassAccess(Tables.AOB_AccessObject.Order)]
public class PackagePOD : OrderDataItem<PackageProofOfDelivery>, IComparable
{
    protected readonly IPackagePODFactory _packagePODFactory;
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    /// <summary>
    /// Returns Parent cast to Delivery, or null when the parent is some other type.
    /// </summary>
    public Delivery Delivery
    {
        get => Parent as Delivery;
        set => Parent = value;
    }


    /// <summary>
    /// Package, POD and PackageScan are plain object references. Setting them does not change
    /// PPD_PAC_Id, PPD_POD_Id or PPD_PSC_Id.
    /// </summary>
    private Package _package;

    public Package Package
    {
        get => _package;
        set => _package = value;
    }

    private POD _pod;

    public POD POD
    {
        get => _pod;
        set => _pod = value;
    }

    private PackageScan _packageScan;

    public PackageScan PackageScan
    {
        get => _packageScan;
        set => _packageScan = value;
    }


    /// <summary>
    /// The generic id used by the base class, mapped onto PPD_Id.
    /// </summary>
    public override int XXX_Id
    {
        get => PPD_Id;
        set => PPD_Id = value;
    }


    public override int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            // An unchanged value is ignored, so neither DataChanged nor PropertyChanged fires.
            // Every PPD_ property below follows the same pattern.
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                DataChanged = true;
                OnPropertyChanged(nameof(OFF_Id));
            }
        }
    }

    public int PPD_Id
    {
        get => _model.PPD_Id;
        set
        {
            if (_model.PPD_Id != value)
            {
                _model.PPD_Id = value;
                DataChanged = true;
                OnPropertyChanged(nameof(PPD_Id));
            }
        }
    }

    public int PPD_PAC_Id
    {
        get => _model.PPD_PAC_Id;
        set
        {
            if (_model.PPD_PAC_Id != value)
            {
                _model.PPD_PAC_Id = value;
                DataChanged = true;
                OnPropertyChanged(nameof(PPD_PAC_Id));
            }
        }
    }

    public int PPD_POD_Id
    {
        get => _model.PPD_POD_Id;
        set
        {
            if (_model.PPD_POD_Id != value)
            {
                _model.PPD_POD_Id = value;
                DataChanged = true;
                OnPropertyChanged(nameof(PPD_POD_Id));
            }
        }
    }

    public int PPD_PSC_Id
    {
        get => _model.PPD_PSC_Id;
        set
        {
            if (_model.PPD_PSC_Id != value)
            {
                _model.PPD_PSC_Id = value;
                DataChanged = true;
                OnPropertyChanged(nameof(PPD_PSC_Id));
            }
        }
    }

    /// <summary>
    /// This constructor always throws after assigning its fields, so build instances through the
    /// overload that takes a parent.
    /// </summary>
    public PackagePOD(IPackagePODFactory packagePODFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger) : base(cyritiaLogger, null)
    {
        _packagePODFactory = packagePODFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        throw new Exception("Do not use, only to allow generic");
    }

    public PackagePOD(IPackagePODFactory packagePODFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, Delivery parent, PackageProofOfDelivery model = null) : base(cyritiaLogger, parent)
    {
        _packagePODFactory = packagePODFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;

        // Load runs only when a model is given.
        if (model != null)
        {
            Load(model);
        }
    }

    /// <summary>
    /// Replaces the model outright without raising change notifications, and records the loaded id
    /// in XXX_Id_Database.
    /// </summary>
    internal override void Load(PackageProofOfDelivery model)
    {
        _model = model;

        XXX_Id_Database = XXX_Id;
    }

    /// <summary>
    /// Logs a save failure and returns false. Only ErrorSavingException is caught, so any other
    /// exception propagates to the caller.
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
            _cyritiaLogger.LogError(ex, "");
            return false;
        }
    }

    [MethodAccess(Tables.ACL_AccessLevel.Logistic)]
    internal void SaveToDB()
    {
        // Sends the current ids. The first row of the result carries the stored OFF_Id and PPD_Id,
        // which overwrite the local values through the setters, so a newly assigned id sets
        // DataChanged.
        var tmp = _orderDataStructureDataSource.SavePackagePOD(
            OFF_Id, 
            PPD_Id, 
            PPD_PAC_Id, 
            PPD_POD_Id, 
            PPD_PSC_Id);

        if (!Util.DataSetEmpty(tmp))
        {
            var dr = tmp.Tables[0].Rows[0];

            OFF_Id = Convert.ToInt32(dr["OFF_Id"]);
            PPD_Id = Convert.ToInt32(dr["PPD_Id"]);

            // A PPD_Id of zero after saving counts as a failed save. An empty result raises the
            // same exception type with true as its first argument.
            if (PPD_Id == 0)
            {
                throw new ErrorSavingException(false, "SavePackagePOD");
            }
        }
        else
        {
            throw new ErrorSavingException(true, "SavePackagePOD");
        }
    }

    [MethodAccess(Tables.ACL_AccessLevel.Admin)]
    public void DeleteFromDB()
    {
        // Records with either id at 0 are skipped without error. A false result from the delete
        // throws ErrorSavingException.
        if ((OFF_Id != 0 & PPD_Id != 0))
        {
            // delete from database
            if (!_orderDataStructureDataSource.DeletePackagePOD(OFF_Id, PPD_Id))
            {
                throw new ErrorSavingException(true, "DeletePackagePOD");
            }
        }
    }
        
    public PackagePOD Copy(Delivery target, CopyMode mode)
    {
        // Creates the target through the factory with the given delivery as its parent, then
        // copies values into it.
        var tmp = _packagePODFactory.Create(target);

        Copy(this, tmp, mode);

        return tmp;
    }

    public static void Copy(PackagePOD x, PackagePOD y, CopyMode mode)
    {
        // NoActions is set for the whole copy and cleared at the end.
        y.NoActions = true;
            
        switch (mode)
        {
            // Exact keeps all four PPD ids. Every other mode zeroes them, so the copy has neither
            // its own id nor any references, while OFF_Id is copied in every mode.
            case CopyMode.Exact:
                y.PPD_Id = x.PPD_Id;
                y.PPD_PAC_Id = x.PPD_PAC_Id;
                y.PPD_POD_Id = x.PPD_POD_Id;
                y.PPD_PSC_Id = x.PPD_PSC_Id;
                break;
            default:
                y.PPD_Id = 0;
                y.PPD_PAC_Id = 0;
                y.PPD_POD_Id = 0;
                y.PPD_PSC_Id = 0;
                break;
        }

        y.OFF_Id = x.OFF_Id;

        y.NoActions = false;
    }

    internal static SyncChanges CheckChanges()
    {
        var tmp = new SyncChanges();
            
        return tmp;
    }

    public int CompareTo(object obj)
    {
        var tmp = (PackagePOD) obj;

        return 0;
    }
}
