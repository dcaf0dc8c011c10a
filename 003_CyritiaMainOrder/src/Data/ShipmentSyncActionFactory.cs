/*
 * Creates and holds the wrappers for a delivery's shipment sync actions. The factory keeps two
 * injected services and passes them, together with the parent Delivery and an optional model, into
 * each new ShipmentSyncAction. The wrapper keeps the delivery both in its base class and in its
 * own field, and loads the model only when one is given. Property-change notifications go through
 * the shared client helper, and ClearEvents detaches every listener.
 */
using Cyritia.Main.Common.ClientUtil;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Settings.EdiSettings;

namespace Cyritia.Main.Order.Data;

public class ShipmentSyncActionFactory : IShipmentSyncActionFactory
{
    private readonly IGlobalData _globalData;
    private readonly IExternalDataStatusCheck _externalDataStatusCheckDataSource;

    public ShipmentSyncActionFactory(IGlobalData globalData, IExternalDataStatusCheck externalDataStatusCheckDataSource)
    {
        _globalData = globalData;
        _externalDataStatusCheckDataSource = externalDataStatusCheckDataSource;
    }

    /// <summary>
    /// A call that passes only a parent binds to the one-argument overload below, because C#
    /// prefers the candidate that needs no default argument; both overloads end in the same
    /// constructor call.
    /// </summary>
    public ShipmentSyncAction Create(Delivery parent, Cyritia.Main.Model.Order.ShipmentSyncAction model=null)
    {
        return new ShipmentSyncAction(_externalDataStatusCheckDataSource, _globalData, parent, model);
    }

    public ShipmentSyncAction Create(Delivery parent)
    {
        return new ShipmentSyncAction(_externalDataStatusCheckDataSource, _globalData, parent, null);
    }
}

/// <summary>
/// An export action of the delivery that the export has not handled yet, wrapped for the
/// delivery's UnhandledShipmentSyncActions list.
/// </summary>
public class ShipmentSyncAction : ModelWrapperWithParent<Model.Order.ShipmentSyncAction>, INotifyPropertyChanged
{
    protected readonly IExternalDataStatusCheck _externalDataStatusCheckDataSource;
    protected readonly IGlobalData _globalData;
    private readonly Delivery _delivery;

    /// <summary>
    /// With a null model, Load is skipped and the wrapped model stays as the base class leaves it.
    /// </summary>
    public ShipmentSyncAction(IExternalDataStatusCheck externalDataStatusCheckDataSource, IGlobalData globalData, Delivery parent, Model.Order.ShipmentSyncAction? model = null) : base(parent)
    {
        _externalDataStatusCheckDataSource = externalDataStatusCheckDataSource;
        _globalData = globalData;
        _delivery = parent;
        if (model != null)
            Load(model);
    }

    public event PropertyChangedEventHandler? PropertyChanged;

    /// <summary>
    /// CallerMemberName fills in propertyName with the calling member's name when the caller omits
    /// it.
    /// </summary>
    public void OnPropertyChanged([CallerMemberName] string propertyName = "")
    {
        ClientUtil.HandleOnPropertyChanged(this, PropertyChanged, propertyName);
    }

    /// <summary>
    /// Drops the subscribers when the delivery is cleared.
    /// </summary>
    public void ClearEvents()
    {
        PropertyChanged = null;
    }

    /// <summary>
    /// Replaces the wrapped model without raising PropertyChanged, so bound listeners are not told
    /// of the change.
    /// </summary>
    internal override void Load(Model.Order.ShipmentSyncAction model)
    {
        _model = model;
    }
}
