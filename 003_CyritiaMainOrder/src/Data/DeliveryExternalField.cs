/*
 * Wraps one delivery external field record as an order data item under a delivery. Each property
 * setter writes to the model, sets DataChanged and raises change notifications, but only when the
 * value differs. Save sends every field to the order data source and writes back the office and
 * field id from the first returned row. It fails when the returned data set is empty or the id
 * comes back as zero. Copy gets a new item from the factory under a target delivery and fills it
 * with NoActions set.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Tables = Cyritia.Main.Model.Tables;

namespace Cyritia.Main.Order.Data;

[ClassAccess(Tables.AOB_AccessObject.DeliveryExternalField)]
public class DeliveryExternalField : OrderDataItem<Model.Order.DeliveryExternalField>
{
    /// <summary>
    /// Used by Copy to create the new item, with the target delivery as its parent.
    /// </summary>
    protected readonly IDeliveryExternalFieldFactory _deliveryExternalFieldFactory;
    protected readonly ICache _cache;
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    private Shipment _shipment;
    public Shipment Shipment {
        get { return _shipment; }
        set {
            _shipment = value;
        }
    }

    private Package _package;
    public Package Package
    {
        get { return _package; }
        set {
            _package = value;
        }
    }

    /// <summary>
    /// Stored in the base Parent, so the getter returns null when Parent is not a Delivery.
    /// </summary>
    public Delivery Delivery {
        get { return Parent as Delivery; }
        set {
            Parent = value;
        }
    }

    /// <summary>
    /// The generic id maps to DEF_Id, and Load records it as XXX_Id_Database.
    /// </summary>
    public override int XXX_Id {
        get { return DEF_Id; }
        set { DEF_Id = value; }
    }

    #region Properties
    /// <summary>
    /// Also notifies for Office, because Office is looked up by OFF_Id.
    /// </summary>
    public override int OFF_Id {
        get { return _model.OFF_Id; }
        set { if (_model.OFF_Id != value) { _model.OFF_Id = value; DataChanged = true; OnPropertyChanged("OFF_Id"); OnPropertyChanged("Office"); } }
    }

    /// <summary>
    /// Like every setter here, assigning a value equal to the model's (strings compare by value)
    /// leaves DataChanged unset and raises no notification.
    /// </summary>
    public int DEF_Id {
        get { return _model.DEF_Id; }
        set { if (_model.DEF_Id != value) { _model.DEF_Id = value; DataChanged = true; OnPropertyChanged("DEF_Id"); } }
    }
    public int DEF_DEL_Id
    {
        get { return _model.DEF_DEL_Id; }
        set { if (_model.DEF_DEL_Id != value) { _model.DEF_DEL_Id = value; DataChanged = true; OnPropertyChanged("DEF_DEL_Id"); } }
    }
    public int DEF_SHI_Id
    {
        get { return _model.DEF_SHI_Id; }
        set { if (_model.DEF_SHI_Id != value) { _model.DEF_SHI_Id = value; DataChanged = true; OnPropertyChanged("DEF_SHI_Id"); } }
    }
    public int DEF_PAC_Id
    {
        get { return _model.DEF_PAC_Id; }
        set { if (_model.DEF_PAC_Id != value) { _model.DEF_PAC_Id = value; DataChanged = true; OnPropertyChanged("DEF_PAC_Id"); } }
    }
    public int DEF_EDT_Id
    {
        get { return _model.DEF_EDT_Id; }
        set { if (_model.DEF_EDT_Id != value) { _model.DEF_EDT_Id = value; DataChanged = true; OnPropertyChanged("DEF_EDT_Id"); } }
    }
    public string DEF_Name
    {
        get { return _model.DEF_Name; }
        set { if (_model.DEF_Name != value) { _model.DEF_Name = value; DataChanged = true; OnPropertyChanged("DEF_Name"); } }
    }
    public string DEF_Value
    {
        get { return _model.DEF_Value; }
        set { if (_model.DEF_Value != value) { _model.DEF_Value = value; DataChanged = true; OnPropertyChanged("DEF_Value"); } }
    }

    public Common.CacheItems.SelectableItems.Office Office
    {
        get
        {
            // Zero means no office, so the cache lookup is skipped.
            if (OFF_Id == 0) { return null; }
            return _cache.Offices.GetSingle(OFF_Id);
        }
    }
    #endregion

    /// <summary>
    /// Chains to the full constructor with no parent or model, then always throws, so no usable
    /// instance comes from this overload.
    /// </summary>
    public DeliveryExternalField(IDeliveryExternalFieldFactory deliveryExternalFieldFactory, IOrderDataStructure orderDataStructureDataSource,
         ICyritiaLogger cyritiaLogger, ICache cache) : this(deliveryExternalFieldFactory, orderDataStructureDataSource, cyritiaLogger, cache, null, null)
    {
        _deliveryExternalFieldFactory = deliveryExternalFieldFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cache = cache;

        throw new Exception("Do not use, only to allow generic");
    }

    public DeliveryExternalField(IDeliveryExternalFieldFactory deliveryExternalFieldFactory, 
         IOrderDataStructure orderDataStructureDataSource, 
         ICyritiaLogger cyritiaLogger, ICache cache, Delivery parent, Model.Order.DeliveryExternalField model = null) : base(cyritiaLogger, parent)
    {
        _deliveryExternalFieldFactory = deliveryExternalFieldFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cache = cache;
        // Load runs only when a model is given.
        if (model != null) { Load(model); }
    }

    /// <summary>
    /// Replaces the model directly, so no setter runs: DataChanged stays as it was and no
    /// notifications are raised.
    /// </summary>
    internal override void Load(Model.Order.DeliveryExternalField model)
    {
        _model = model;
        XXX_Id_Database = XXX_Id;
    }

    public void Save(int USR_Id)
    {
        SaveToDB(USR_Id);
    }

    [MethodAccess(Tables.ACL_AccessLevel.Write)]
    private void SaveToDB(int USR_Id)
    {
        System.Data.DataSet ds;

        try
        {
            // Passes every field, including the current DEF_Id.
            ds = _orderDataStructureDataSource.SaveDeliveryExternalField(OFF_Id, DEF_Id, DEF_DEL_Id, DEF_SHI_Id, DEF_PAC_Id, DEF_EDT_Id, DEF_Name, DEF_Value);

        }
        catch (Exception Exp)
        {
            // Logged and rethrown unchanged, so the caller still gets the original exception.
            _cyritiaLogger.LogError(Exp, "Failed to save delivery external field to database");
            throw;
        }

        // An empty result, as judged by Util.DataSetEmpty, counts as a failed save.
        if (Util.DataSetEmpty(ds))
        {
            throw new ErrorSavingException(true, "SaveDeliveryExternalField");
        }

        try
        {
            // Only the first row of the first table is read. Its values go through the setters, so
            // a changed OFF_Id or DEF_Id marks the item changed. A missing or non-int column makes
            // the cast throw, which is logged and rethrown.
            var dr = ds.Tables[0].Rows[0];
            OFF_Id = (int)dr["OFF_Id"];
            DEF_Id = (int)dr["DEF_Id"];
        }
        catch (Exception Exp)
        {
            _cyritiaLogger.LogError(Exp, "Failed to load data from saved delivery external field");
            throw;
        }

        
        // A returned id of zero is also a failed save, raised with false rather than the true used
        // for an empty result.
        if (DEF_Id == 0) {
            throw new ErrorSavingException(false, "SaveDeliveryExternalField");
        }
    }

    public DeliveryExternalField Copy(Delivery target, CopyMode mode)
    {
        // The factory attaches the new item to target, not to this item's delivery.
        DeliveryExternalField New = _deliveryExternalFieldFactory.Create(target);
        Copy(this, New, mode);
        return New;
    }

    public static void Copy(DeliveryExternalField x, DeliveryExternalField y, CopyMode mode)
    {
        // Set for the whole copy and reset only at the end.
        y.NoActions = true;
        // CopyMode.Exact keeps the source ids; any other mode sets them to zero so that y is saved
        // as new rows under its own delivery.
        if (mode == CopyMode.Exact)
        {
            y.DEF_Id = x.DEF_Id;
            y.DEF_DEL_Id = x.DEF_DEL_Id;
            y.DEF_SHI_Id = x.DEF_SHI_Id;
            y.DEF_PAC_Id = x.DEF_PAC_Id;
        }
        else
        {
            y.DEF_Id = 0;
            y.DEF_DEL_Id = 0;
            y.DEF_SHI_Id = 0;
            y.DEF_PAC_Id = 0;
        }
        // Office, type, name and value are copied in every mode.
        y.OFF_Id = x.OFF_Id;
        y.DEF_EDT_Id = x.DEF_EDT_Id;
        y.DEF_Name = x.DEF_Name;
        y.DEF_Value = x.DEF_Value;
        y.NoActions = false;
    }
}
