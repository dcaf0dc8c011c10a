/*
 * Wraps one shipment extra-resource model row. Each property setter writes through to the model,
 * sets DataChanged and raises a change notification, but only when the value actually differs.
 * Load binds a model and records its id as the database id, and the constructor calls it only when
 * a model is passed. Copy builds a new instance for another shipment through the factory.
 * CheckChanges turns model changes into a shipment sync flag, and SaveToDB and DeleteFromDB push
 * the row through the order data source, with SaveToDB taking back the stored office and id.
 */
using System.Data;
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

/// <summary>
/// An additional resource (vehicle, trailer, employee or subcontractor) on one shipment.
/// </summary>
public class ShipmentExtraResource : OrderDataItem<Cyritia.Main.Model.Order.ShipmentExtraResource>
{
    /// <summary>
    /// Used by Copy to create the new instance under the target shipment.
    /// </summary>
    protected readonly IShipmentExtraResourceFactory _shipmentExtraResourceFactory;
    protected readonly IResourceHelperFactory _resourceHelperFactory;
    protected readonly ICache _cache;
    /// <summary>
    /// Receives the save and delete calls for this row.
    /// </summary>
    protected readonly IOrderDataStructure _orderDataStructureDataSource;

    public ShipmentExtraResource(ICyritiaLogger cyritiaLogger, IShipmentExtraResourceFactory shipmentExtraResourceFactory, IResourceHelperFactory resourceHelperFactory, ICache cache, IOrderDataStructure orderDataStructureDataSource, Shipment parent = null, Cyritia.Main.Model.Order.ShipmentExtraResource model = null)
        : base(cyritiaLogger, parent)
    {
        _shipmentExtraResourceFactory = shipmentExtraResourceFactory;
        _resourceHelperFactory = resourceHelperFactory;
        _cache = cache;
        _orderDataStructureDataSource = orderDataStructureDataSource;
        if (model != null)
        {
            Load(model);
        }
    }

    internal override void Load(Cyritia.Main.Model.Order.ShipmentExtraResource model)
    {
        _model = model;
        // XXX_Id reads SER_Id, so this stores the loaded row's SER_Id as XXX_Id_Database; later
        // changes to SER_Id do not alter that stored value.
        XXX_Id_Database = XXX_Id;
    }

    public Shipment Shipment => Parent as Shipment;

    public override int XXX_Id { get => SER_Id; set => SER_Id = value; }

    public override int OFF_Id
    {
        get { return _model.OFF_Id; }
        // An equal value leaves DataChanged unset and raises no notification; the other properties
        // follow the same pattern.
        set { if (_model.OFF_Id != value) { _model.OFF_Id = value; DataChanged = true; OnPropertyChanged(nameof(OFF_Id)); } }
    }

    public int SER_Id
    {
        get { return _model.SER_Id; }
        set { if (_model.SER_Id != value) { _model.SER_Id = value; DataChanged = true; OnPropertyChanged(nameof(SER_Id)); } }
    }

    public int SER_SHI_Id
    {
        get { return _model.SER_SHI_Id; }
        set { if (_model.SER_SHI_Id != value) { _model.SER_SHI_Id = value; DataChanged = true; OnPropertyChanged(nameof(SER_SHI_Id)); } }
    }

    public int SER_OFF_Id_Resource
    {
        get { return _model.SER_OFF_Id_Resource; }
        set { if (_model.SER_OFF_Id_Resource != value) { _model.SER_OFF_Id_Resource = value; DataChanged = true; OnPropertyChanged(nameof(SER_OFF_Id_Resource)); } }
    }

    public int SER_EMP_Id
    {
        get { return _model.SER_EMP_Id; }
        set { if (_model.SER_EMP_Id != value) { _model.SER_EMP_Id = value; DataChanged = true; OnPropertyChanged(nameof(SER_EMP_Id)); } }
    }

    public int SER_VHC_Id
    {
        get { return _model.SER_VHC_Id; }
        set { if (_model.SER_VHC_Id != value) { _model.SER_VHC_Id = value; DataChanged = true; OnPropertyChanged(nameof(SER_VHC_Id)); } }
    }

    public int SER_WSE_Id
    {
        get { return _model.SER_WSE_Id; }
        set { if (_model.SER_WSE_Id != value) { _model.SER_WSE_Id = value; DataChanged = true; OnPropertyChanged(nameof(SER_WSE_Id)); } }
    }

    public int SER_SCO_Id
    {
        get { return _model.SER_SCO_Id; }
        set { if (_model.SER_SCO_Id != value) { _model.SER_SCO_Id = value; DataChanged = true; OnPropertyChanged(nameof(SER_SCO_Id)); } }
    }

    /// <summary>
    /// Filled once by ResourceHelper; later changes to SER_OFF_Id_Resource or OFF_Id, or a call to
    /// ClearResources, do not replace a helper already made.
    /// </summary>
    private IResourceHelper _resourceHelper;

    /// <summary>
    /// Picks and shows the resource; made on first use for the resource's office.
    /// </summary>
    public IResourceHelper ResourceHelper => _resourceHelper ??= _resourceHelperFactory.Create(SER_OFF_Id_Resource != 0 ? SER_OFF_Id_Resource : OFF_Id, this);

    /// <summary>
    /// The vehicle, employee or subcontractor set on the row, or null.
    /// </summary>
    public ICacheItemInterface? Resource => ResourceHelper.Resource;

    public void ClearResources()
    {
        // Each reset goes through its setter, so only fields that were nonzero flag DataChanged
        // and notify; SER_WSE_Id is cleared along with the others.
        SER_OFF_Id_Resource = 0;
        SER_EMP_Id = 0;
        SER_VHC_Id = 0;
        SER_WSE_Id = 0;
        SER_SCO_Id = 0;
    }

    /// <summary>
    /// A copy for the target shipment; CopyMode.Exact keeps the ids, the other modes make a new row.
    /// </summary>
    public ShipmentExtraResource Copy(Shipment target, CopyMode mode)
    {
        var copy = _shipmentExtraResourceFactory.Create(target);
        // NoActions stays true while the fields are copied and is set back to false before the
        // copy is returned.
        copy.NoActions = true;
        copy.OFF_Id = OFF_Id;
        // With SER_Id 57, CopyMode.Exact gives the copy 57, while any other mode gives 0.
        // SER_SHI_Id follows the same rule, and OFF_Id and the resource ids are copied in every
        // mode.
        copy.SER_Id = mode == CopyMode.Exact ? SER_Id : 0;
        copy.SER_SHI_Id = mode == CopyMode.Exact ? SER_SHI_Id : 0;
        copy.SER_OFF_Id_Resource = SER_OFF_Id_Resource;
        copy.SER_EMP_Id = SER_EMP_Id;
        copy.SER_VHC_Id = SER_VHC_Id;
        copy.SER_WSE_Id = SER_WSE_Id;
        copy.SER_SCO_Id = SER_SCO_Id;
        copy.NoActions = false;
        return copy;
    }

    /// <summary>
    /// A changed resource is a shipment change for the other clients.
    /// </summary>
    internal SyncChanges CheckChanges()
    {
        var changes = new SyncChanges();
        // Only the four names below set Shipment, so a change to SER_WSE_Id, SER_SHI_Id or OFF_Id
        // alone leaves it false; repeated names just set the same flag again.
        foreach (var change in _model.GetChanges<Cyritia.Main.Model.Order.ShipmentExtraResource>())
        {
            switch (change.Name)
            {
                case nameof(SER_OFF_Id_Resource):
                case nameof(SER_EMP_Id):
                case nameof(SER_VHC_Id):
                case nameof(SER_SCO_Id):
                    changes.Shipment = true;
                    break;
            }
        }
        return changes;
    }

    /// <summary>
    /// Stores the row and takes the office and id the server gives back; no row or an id of 0
    /// throws ErrorSavingException.
    /// </summary>
    internal void SaveToDB()
    {
        DataSet ds = _orderDataStructureDataSource.SaveShipmenExtraResource(OFF_Id, SER_Id, SER_SHI_Id, SER_OFF_Id_Resource, SER_EMP_Id, SER_VHC_Id, SER_WSE_Id, SER_SCO_Id);
        // An empty result throws with true, before any field is touched.
        if (Util.DataSetEmpty(ds))
            throw new ErrorSavingException(true, nameof(_orderDataStructureDataSource.SaveShipmenExtraResource));
        DataRow drRet = ds.Tables[0].Rows[0];
        // Both ids are written back through their setters before the zero check, so a failing save
        // still leaves the returned values in the model, flagged as changed.
        OFF_Id = Convert.ToInt32(drRet["OFF_Id"]);
        SER_Id = Convert.ToInt32(drRet["SER_Id"]);
        // A returned row with SER_Id 0 throws with false instead of true.
        if (SER_Id == 0)
            throw new ErrorSavingException(false, nameof(_orderDataStructureDataSource.SaveShipmenExtraResource));
    }

    internal void DeleteFromDB()
    {
        // A false result from the data source throws; on success nothing in the model is changed.
        if (!_orderDataStructureDataSource.DeleteShipmentExtraResource(OFF_Id, SER_Id))
            throw new ErrorSavingException(true, nameof(_orderDataStructureDataSource.DeleteShipmentExtraResource));
    }
}
