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
    /// Calling Create(parent) binds to the one-parameter overload, not to this one. Both pass a
    /// null model, so the results match.
    /// </summary>
    public ShipmentSyncAction Create(Delivery parent, Cyritia.Main.Model.Order.ShipmentSyncAction model=null)
    {
        return new ShipmentSyncAction(_externalDataStatusCheckDataSource, _globalData, parent, model);
    }

    /// <summary>
    /// Same as the overload above with model left null.
    /// </summary>
    public ShipmentSyncAction Create(Delivery parent)
    {
        return new ShipmentSyncAction(_externalDataStatusCheckDataSource, _globalData, parent, null);
    }
}
