/*
 * Wraps a lock model that belongs to a delivery and an address, and keeps that model in step with
 * the database. Each property setter writes through to the model only when the value differs,
 * raising a property change notification and setting DataChanged. SaveToDB sends the model to the
 * order data source and writes the returned office id, lock id and creation date back through
 * those same setters, and DeleteFromDB removes a stored lock. Copy builds a new lock through the
 * factory and transfers fields, and CheckChanges reports whether any app, name, URL or parameter
 * field of the model changed.
 */
using System;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Model;
using Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// The IComparable implementation orders locks by creation date, so sorting a list of locks puts
/// the oldest first.
/// </summary>
[ClassAccess(AOB_AccessObject.Order)]
public class Lock : OrderDataItem<Model.Order.Lock>, IComparable<Lock>
{
    /// <summary>
    /// Factory for locks
    /// </summary>
    protected readonly ILockFactory _dataLockFactory;

    /// <summary>
    /// Data source for the order datastructure
    /// </summary>
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    /// <summary>
    /// Id of corresponding office
    /// </summary>
    public override int OFF_Id
    {
        get => _model.OFF_Id;
        set
        {
            // Assigning the same office id again neither raises a notification nor marks the item
            // as changed.
            if (_model.OFF_Id != value)
            {
                _model.OFF_Id = value;
                OnPropertyChanged(nameof(OFF_Id));

                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Id of database entry
    /// </summary>
    public override int XXX_Id
    {
        get => LOC_Id;
        set
        {
            // Writes through LOC_Id, so a real change raises notifications for both LOC_Id and
            // XXX_Id, and LOC_Id's setter sets DataChanged.
            if (LOC_Id != value)
            {
                LOC_Id = value;
                OnPropertyChanged(nameof(XXX_Id));
            }
        }
    }

    /// <summary>
    /// Lock Id
    /// </summary>
    public int LOC_Id
    {
        get => _model.LOC_Id;
        set
        {
            if (_model.LOC_Id != value)
            {
                _model.LOC_Id = value;
                OnPropertyChanged(nameof(LOC_Id));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Delivery ID
    /// </summary>
    public int LOC_DEL_Id
    {
        get => _model.LOC_DEL_Id;
        set
        {
            if (_model.LOC_DEL_Id != value)
            {
                _model.LOC_DEL_Id = value;
                OnPropertyChanged(nameof(LOC_DEL_Id));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Adress Id
    /// </summary>
    public int LOC_ADR_Id
    {
        get => _model.LOC_ADR_Id;
        set
        {
            if (_model.LOC_ADR_Id != value)
            {
                _model.LOC_ADR_Id = value;
                OnPropertyChanged(nameof(LOC_ADR_Id));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// App name for key on tag.
    /// </summary>
    public string LOC_AppName
    {
        get => _model.LOC_AppName;
        set
        {
            if (_model.LOC_AppName != value)
            {
                _model.LOC_AppName = value;
                OnPropertyChanged(nameof(LOC_AppName));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Lock name
    /// </summary>
    public string LOC_LockName
    {
        get => _model.LOC_LockName;
        set
        {
            if (_model.LOC_LockName != value)
            {
                _model.LOC_LockName = value;
                OnPropertyChanged(nameof(LOC_LockName));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Url of App to download
    /// </summary>
    public string LOC_AppDownloadUrl
    {
        get => _model.LOC_AppDownloadUrl;
        set
        {
            if (_model.LOC_AppDownloadUrl != value)
            {
                _model.LOC_AppDownloadUrl = value;
                OnPropertyChanged(nameof(LOC_AppDownloadUrl));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Param 1 information
    /// </summary>
    public string LOC_Param1
    {
        get => _model.LOC_Param1;
        set
        {
            if (_model.LOC_Param1 != value)
            {
                _model.LOC_Param1 = value;
                OnPropertyChanged(nameof(LOC_Param1));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Value for param 1
    /// </summary>
    public string LOC_Value1
    {
        get => _model.LOC_Value1;
        set
        {
            if (_model.LOC_Value1 != value)
            {
                _model.LOC_Value1 = value;
                OnPropertyChanged(nameof(LOC_Value1));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Param 2 information
    /// </summary>
    public string LOC_Param2
    {
        get => _model.LOC_Param2;
        set
        {
            if (_model.LOC_Param2 != value)
            {
                _model.LOC_Param2 = value;
                OnPropertyChanged(nameof(LOC_Param2));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Value for Param 2
    /// </summary>
    public string LOC_Value2
    {
        get => _model.LOC_Value2;
        set
        {
            if (_model.LOC_Value2 != value)
            {
                _model.LOC_Value2 = value;
                OnPropertyChanged(nameof(LOC_Value2));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Param 3 information
    /// </summary>
    public string LOC_Param3
    {
        get => _model.LOC_Param3;
        set
        {
            if (_model.LOC_Param3 != value)
            {
                _model.LOC_Param3 = value;
                OnPropertyChanged(nameof(LOC_Param3));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Value for Param 3
    /// </summary>
    public string LOC_Value3
    {
        get => _model.LOC_Value3;
        set
        {
            if (_model.LOC_Value3 != value)
            {
                _model.LOC_Value3 = value;
                OnPropertyChanged(nameof(LOC_Value3));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// Date and time of creating the lock
    /// </summary>
    public DateTime LOC_CreateDate
    {
        get => _model.LOC_CreateDate;
        set
        {
            if (_model.LOC_CreateDate != value)
            {
                _model.LOC_CreateDate = value;
                OnPropertyChanged(nameof(LOC_CreateDate));
                DataChanged = true;
            }
        }
    }

    /// <summary>
    /// The address is held on the wrapper only and not in the model, so SaveToDB, Copy and
    /// CheckChanges do not carry it; LOC_ADR_Id is the value stored with the model.
    /// </summary>
    private Address _address;

    /// <summary>
    /// Delivery the lock belongs
    /// </summary>
    public Delivery Delivery
    {
        get => Parent as Delivery;
        set => Parent = value;
    }

    /// <summary>
    /// Plain get and set: assigning an address raises no notification and does not set DataChanged.
    /// </summary>
    public Address Address
    {
        get => _address;
        set => _address = value;
    }

    /// <summary>
    /// State of the entity concerning SaveChanges
    /// </summary>
    internal ModelBase.SaveActions SaveAction => _model.SaveAction;


    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="cyritiaLogger"></param>
    /// <param name="dataLockFactory"></param>
    /// <param name="orderDataStructureDataSource">Data source for the order datastructure</param>
    public Lock(ICyritiaLogger cyritiaLogger, ILockFactory dataLockFactory, IOrderDataStructure orderDataStructureDataSource) : base(cyritiaLogger, null)
    {
        _dataLockFactory = dataLockFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        // Always throws after storing its dependencies, so LockFactory.Create() never returns an
        // instance.
        throw new System.Exception("Do not use, only to allow generic");
    }


    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="cyritiaLogger"></param>
    /// <param name="dataLockFactory"></param>
    /// <param name="orderDataStructureDataSource">Data source for the order datastructure</param>
    /// <param name="parent">Parent</param>
    /// <param name="address">Address this lock is assigned to</param>
    /// <param name="model">Model</param>
    public Lock(ICyritiaLogger cyritiaLogger, ILockFactory dataLockFactory, IOrderDataStructure orderDataStructureDataSource, Delivery parent, Address address, Model.Order.Lock model = null) : base(cyritiaLogger, parent)
    {
        _dataLockFactory = dataLockFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;

        // Resets original values on the model built by the base constructor. A model passed in
        // afterwards replaces it through Load and is not reset here.
        _model.SetOriginalValues<Model.Order.Lock>(null);

        // Set before Load, which only replaces the model, so the address is kept whether or not a
        // model is supplied.
        Address = address;

        if (model != null)
        {
            Load(model);
        }
    }


    /// <summary>
    /// Load from a model
    /// </summary>
    /// <param name="model">Model</param>
    internal override void Load(Model.Order.Lock model)
    {
        // Keeps the caller's model instance and records its current id as XXX_Id_Database; a model
        // with LOC_Id 0 records 0.
        _model = model;
        XXX_Id_Database = XXX_Id;
    }


    /// <summary>
    /// Saves the lock to the database
    /// </summary>
    [MethodAccess(ACL_AccessLevel.Change)]
    internal void SaveToDB()
    {
        // Sends the whole model for the lock's current office. The returned data set is expected
        // to carry the stored keys in the first row of its first table.
        var dataSet = _orderDataStructureDataSource.SaveLock(OFF_Id, Model);

        if (!Util.DataSetEmpty(dataSet))
        {
            var row = dataSet.Tables[0].Rows[0];

            // Values go through the setters, so a newly assigned LOC_Id or creation date raises
            // notifications and sets DataChanged. The casts expect non-null values of these types;
            // a DBNull column makes the cast throw InvalidCastException.
            OFF_Id = (int)row["OFF_Id"];
            LOC_Id = (int)row["LOC_Id"];
            LOC_CreateDate = (DateTime)row["LOC_CreateDate"];

            // A returned row with LOC_Id 0 counts as a failed save and raises the exception with
            // false, whereas an empty data set raises it with true.
            if (LOC_Id == 0)
            {
                throw new ErrorSavingException(false, "SaveLock");
            }
        }
        else
        {
            throw new ErrorSavingException(true, "SaveLock");
        }
    }

    /// <summary>
    /// Deletes the lock from the DB
    /// </summary>
    [MethodAccess(ACL_AccessLevel.Delete)]
    public void DeleteFromDB()
    {
        //Only delete it from DB if it alreay exists in the DB
        if (OFF_Id != 0 && LOC_Id != 0)
        {
            // A false result from the data source becomes ErrorSavingException. After a successful
            // delete, the lock's ids are left unchanged.
            if (!_orderDataStructureDataSource.DeleteLock(OFF_Id, LOC_Id))
            {
                throw new ErrorSavingException(true, "DeleteLock");
            }
        }
    }

    /// <summary>
    /// Copies this instance to a new instance
    /// </summary>
    /// <param name="target">Target package to insert lock to</param>
    /// <param name="mode">Parameters transfered</param>
    /// <returns></returns>
    public Lock Copy(Delivery target, CopyMode mode)
    {
        // The new lock gets the target delivery as its parent but no address and no model, so it
        // starts from the default model and its Address stays null.
        var result = _dataLockFactory.Create(target, null, null);

        Copy(this, result, mode);

        return result;
    }

    /// <summary>
    /// Copies x to y
    /// </summary>
    /// <param name="x">Lock source</param>
    /// <param name="y">Lock target</param>
    /// <param name="mode">Parameters transfered</param>
    public static void Copy(Lock x, Lock y, CopyMode mode)
    {
        //Stop trigger
        y.NoActions = true;

        // Exact keeps the source's keys and creation date, while New and any other mode clear
        // them. For example, a source with LOC_Id 42 gives a copy with LOC_Id 0 under New.
        switch (mode)
        {
            case CopyMode.Exact:
                y.LOC_Id = x.LOC_Id;
                y.LOC_DEL_Id = x.LOC_DEL_Id;
                y.LOC_ADR_Id = x.LOC_ADR_Id;
                y.LOC_CreateDate = x.LOC_CreateDate;
                break;

            case CopyMode.New:
            default:
                y.LOC_Id = 0;
                y.LOC_DEL_Id = 0;
                y.LOC_ADR_Id = 0;
                y.LOC_CreateDate = default;
                break;
        }

        // The office id and the app, lock name, URL and parameter fields are copied in every mode.
        y.OFF_Id = x.OFF_Id;
        y.LOC_AppName = x.LOC_AppName;
        y.LOC_LockName = x.LOC_LockName;
        y.LOC_AppDownloadUrl = x.LOC_AppDownloadUrl;
        y.LOC_Param1 = x.LOC_Param1;
        y.LOC_Value1 = x.LOC_Value1;
        y.LOC_Param2 = x.LOC_Param2;
        y.LOC_Value2 = x.LOC_Value2;
        y.LOC_Param3 = x.LOC_Param3;
        y.LOC_Value3 = x.LOC_Value3;

        //Resume trigger
        y.NoActions = false;
    }


    /// <summary>
    /// Returns a SyncChanges whose QueryReply is true when the model reports a change to any of the
    /// nine app, lock name, URL or parameter fields; any other property name is skipped. For
    /// example, changes to LOC_Id and LOC_Value2 give QueryReply true because of LOC_Value2 alone.
    /// </summary>
    internal SyncChanges CheckChanges()
    {
        var result = new SyncChanges();

        var changes = _model.GetChanges<Model.Order.Lock>();

        foreach (var change in changes)
        {
            switch (change.Name)
            {
                case nameof(LOC_AppName):
                    break;
                case nameof(LOC_LockName):
                    break;
                case nameof(LOC_AppDownloadUrl):
                    break;
                case nameof(LOC_Param1):
                    break;
                case nameof(LOC_Value1):
                    break;
                case nameof(LOC_Param2):
                    break;
                case nameof(LOC_Value2):
                    break;
                case nameof(LOC_Param3):
                    break;
                case nameof(LOC_Value3):
                    break;
                default:
                    continue;
            }
            // Reached only through a break in the switch, since the default case continues with
            // the next change.
            result.QueryReply = true;
        }
        return result;
    }

    public int CompareTo(Lock other)
    {
        // Locks with equal creation dates compare as 0.
        return LOC_CreateDate.CompareTo(other.LOC_CreateDate);
    }
}
