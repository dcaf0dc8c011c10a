/*
 * Wraps one Model.Order.DeliveryLooseItemBalance row of a delivery: the start and end quantities
 * of one loose item type. The row is filled from a model given to the constructor, or by
 * Load(OFF_Id, DLB_Id), which reads it through IOrderDataStructure; both paths end in the internal
 * Load(model). Each setter writes the model only when the value differs, then sets DataChanged and
 * raises the change. Copy builds a new instance through the factory for another delivery.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// The count of one loose item type (pallets, cages, ...) on an order before and after delivery.
/// </summary>
public class DeliveryLooseItemBalance : OrderDataItem<Cyritia.Main.Model.Order.DeliveryLooseItemBalance>
{
    protected readonly IDeliveryLooseItemBalanceFactory _deliveryLooseItemBalanceFactory;
    protected readonly IOrderDataStructure _orderDataStructureDataSource;
    protected readonly ICache _cache;

    /// <summary>
    /// A null model leaves the model as the base class set it. A given model goes through Load, so
    /// its id is also stored as the database id.
    /// </summary>
    public DeliveryLooseItemBalance(IDeliveryLooseItemBalanceFactory deliveryLooseItemBalanceFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache, Delivery parent = null, Cyritia.Main.Model.Order.DeliveryLooseItemBalance model = null)
        : base(cyritiaLogger, parent)
    {
        _deliveryLooseItemBalanceFactory = deliveryLooseItemBalanceFactory;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cache = cache;
        if (model != null)
        {
            Load(model);
        }
    }

    /// <summary>
    /// Replaces the whole model without raising any change or setting DataChanged, and copies
    /// DLB_Id (through XXX_Id) into XXX_Id_Database.
    /// </summary>
    internal override void Load(Cyritia.Main.Model.Order.DeliveryLooseItemBalance model)
    {
        _model = model;
        XXX_Id_Database = XXX_Id;
    }

    /// <summary>
    /// When the data set is empty it returns false and keeps the current model. Otherwise only the
    /// first row of the first table is loaded, and it returns true.
    /// </summary>
    public bool Load(int OFF_Id, int DLB_Id)
    {
        System.Data.DataSet ds = _orderDataStructureDataSource.GetDeliveryLooseItemBalance(OFF_Id, DLB_Id);
        if (Util.DataSetEmpty(ds))
            return false;
        var model = new Cyritia.Main.Model.Order.DeliveryLooseItemBalance();
        model.Load(ds.Tables[0].Rows[0]);
        Load(model);
        return true;
    }

    /// <summary>
    /// Null when the parent is not a Delivery.
    /// </summary>
    public Delivery Delivery => Parent as Delivery;

    public override int XXX_Id { get => DLB_Id; set => DLB_Id = value; }

    public override int OFF_Id
    {
        get { return _model.OFF_Id; }
        // Every setter in this class works the same way: assigning the value the model already
        // holds does nothing, so DataChanged is left as it was.
        set { if (_model.OFF_Id != value) { _model.OFF_Id = value; DataChanged = true; OnPropertyChanged(nameof(OFF_Id)); } }
    }

    public int DLB_Id
    {
        get { return _model.DLB_Id; }
        set { if (_model.DLB_Id != value) { _model.DLB_Id = value; DataChanged = true; OnPropertyChanged(nameof(DLB_Id)); } }
    }

    public int DLB_DEL_Id
    {
        get { return _model.DLB_DEL_Id; }
        set { if (_model.DLB_DEL_Id != value) { _model.DLB_DEL_Id = value; DataChanged = true; OnPropertyChanged(nameof(DLB_DEL_Id)); } }
    }

    public int DLB_LIT_Id
    {
        get { return _model.DLB_LIT_Id; }
        set { if (_model.DLB_LIT_Id != value) { _model.DLB_LIT_Id = value; DataChanged = true; OnPropertyChanged(nameof(DLB_LIT_Id)); } }
    }

    public int? DLB_StartingQuantity
    {
        get { return _model.DLB_StartingQuantity; }
        set { if (_model.DLB_StartingQuantity != value) { _model.DLB_StartingQuantity = value; DataChanged = true; OnPropertyChanged(nameof(DLB_StartingQuantity)); } }
    }

    public int? DLB_EndingQuantity
    {
        get { return _model.DLB_EndingQuantity; }
        set { if (_model.DLB_EndingQuantity != value) { _model.DLB_EndingQuantity = value; DataChanged = true; OnPropertyChanged(nameof(DLB_EndingQuantity)); } }
    }

    /// <summary>
    /// The loose item type's name.
    /// </summary>
    public string LIT_Name => _model.DLB_LIT_Name;

    /// <summary>
    /// A copy for the target delivery; CopyMode.Exact keeps the ids, the other modes make a new row.
    /// </summary>
    public DeliveryLooseItemBalance Copy(Delivery target, CopyMode mode)
    {
        var copy = _deliveryLooseItemBalanceFactory.Create(target);
        copy.NoActions = true;
        copy.OFF_Id = OFF_Id;
        // Other modes give 0 for the row id and the delivery id, so the copy carries no link to
        // the source row.
        copy.DLB_Id = mode == CopyMode.Exact ? DLB_Id : 0;
        copy.DLB_DEL_Id = mode == CopyMode.Exact ? DLB_DEL_Id : 0;
        copy.DLB_LIT_Id = DLB_LIT_Id;
        // LIT_Name is read-only, so the name is written straight into the copy's model and raises
        // no change.
        copy._model.DLB_LIT_Name = _model.DLB_LIT_Name;
        copy.DLB_StartingQuantity = DLB_StartingQuantity;
        copy.DLB_EndingQuantity = DLB_EndingQuantity;
        // The copy is returned with NoActions back to false. DataChanged was set by the setters
        // above wherever a value differed from the new model.
        copy.NoActions = false;
        return copy;
    }
}
