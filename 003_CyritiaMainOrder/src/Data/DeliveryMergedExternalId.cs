/*
 * Wraps one Model.Order.DeliveryMergedExternalId row: an external id and sub-id recorded against a
 * delivery. Its setters change the model only when the value differs, then set DataChanged and
 * raise the change by name. A model given to the constructor goes through Load, which also stores
 * the database id. Copy makes a new instance through the factory for a target delivery.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// An external id, with its sub-id, that was merged into a delivery.
/// </summary>
public class DeliveryMergedExternalId : OrderDataItem<Model.Order.DeliveryMergedExternalId>
{
    protected readonly IDeliveryMergedExternalIdFactory _deliveryMergedExternalIdFactory;
    protected readonly ICache _cache;
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    /// <summary>
    /// Unlike the read-only Delivery of the other order items, this one can be set, and setting it
    /// replaces Parent.
    /// </summary>
    public Delivery Delivery
    {
        get { return Parent as Delivery; }
        set { Parent = value; }
    }

    /// <summary>
    /// Maps the base id onto DEI_Id, so assigning XXX_Id goes through the DEI_Id setter and its
    /// change tracking.
    /// </summary>
    public override int XXX_Id
    {
        get { return DEI_Id; }
        set { DEI_Id = value; }
    }

    #region Properties
    public override int OFF_Id
    {
        get { return _model.OFF_Id; }
        set { if (_model.OFF_Id != value) { _model.OFF_Id = value; DataChanged = true; OnPropertyChanged("OFF_Id"); } }
    }
    public int DEI_Id
    {
        get { return _model.DEI_Id; }
        set { if (_model.DEI_Id != value) { _model.DEI_Id = value; DataChanged = true; OnPropertyChanged("DEI_Id"); } }
    }
    public int DEI_DEL_Id
    {
        get { return _model.DEI_DEL_Id; }
        set { if (_model.DEI_DEL_Id != value) { _model.DEI_DEL_Id = value; DataChanged = true; OnPropertyChanged("DEI_DEL_Id"); } }
    }
    public string DEI_ExternalId
    {
        get { return _model.DEI_ExternalId; }
        set { if (_model.DEI_ExternalId != value) { _model.DEI_ExternalId = value; DataChanged = true; OnPropertyChanged("DEI_ExternalId"); } }
    }
    public string DEI_ExternalSubId
    {
        get { return _model.DEI_ExternalSubId; }
        set { if (_model.DEI_ExternalSubId != value) { _model.DEI_ExternalSubId = value; DataChanged = true; OnPropertyChanged("DEI_ExternalSubId"); } }
    }
    #endregion

    /// <summary>
    /// Chains to the full constructor with no parent and no model, so the instance starts
    /// unattached and unloaded.
    /// </summary>
    public DeliveryMergedExternalId(ICyritiaLogger cyritiaLogger, IDeliveryMergedExternalIdFactory deliveryMergedExternalIdFactory, ICache cache,
        IOrderDataStructure orderDataStructureDataSource) : this(cyritiaLogger, deliveryMergedExternalIdFactory, cache, orderDataStructureDataSource, null, null)
    {
    }

    public DeliveryMergedExternalId(ICyritiaLogger cyritiaLogger, IDeliveryMergedExternalIdFactory deliveryMergedExternalIdFactory, ICache cache,
        IOrderDataStructure orderDataStructureDataSource, Delivery parent, Model.Order.DeliveryMergedExternalId model = null) : base(cyritiaLogger, parent)
    {
        _deliveryMergedExternalIdFactory = deliveryMergedExternalIdFactory;
        _cache = cache;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        if (model != null) { Load(model); }
    }

    /// <summary>
    /// Swaps in the model without raising changes or setting DataChanged, and records its DEI_Id as
    /// XXX_Id_Database.
    /// </summary>
    internal override void Load(Model.Order.DeliveryMergedExternalId model)
    {
        _model = model;
        XXX_Id_Database = XXX_Id;
    }

    public DeliveryMergedExternalId Copy(Delivery target, CopyMode mode)
    {
        // The factory ties the new instance to the target delivery. The fields set below then run
        // between NoActions true and false.
        DeliveryMergedExternalId y = _deliveryMergedExternalIdFactory.Create(target);
        y.NoActions = true;
        // CopyMode.Exact keeps the source ids; any other mode saves the copy as a new row.
        y.DEI_Id = mode == CopyMode.Exact ? DEI_Id : 0;
        y.DEI_DEL_Id = mode == CopyMode.Exact ? DEI_DEL_Id : 0;
        y.OFF_Id = OFF_Id;
        y.DEI_ExternalId = DEI_ExternalId;
        y.DEI_ExternalSubId = DEI_ExternalSubId;
        y.NoActions = false;
        return y;
    }
}
