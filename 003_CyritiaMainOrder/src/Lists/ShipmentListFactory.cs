/*
 * Builds ShipmentList instances for a delivery, supplying the injected logger, collection factory
 * and global data.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

public class ShipmentListFactory : IShipmentListFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly IGlobalData _globalData;

    public ShipmentListFactory(ICyritiaLogger cyritiaLogger, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, IGlobalData globalData)
    {
        _cyritiaLogger = cyritiaLogger;
        _observableCollectionExFactory = observableCollectionExFactory;
        _globalData = globalData;
    }
    
    /// <summary>
    /// Each call returns a new list; the lazy collection factory is resolved on first use.
    /// </summary>
    public ShipmentList Create(Delivery delivery)
    {
        return new ShipmentList(this._cyritiaLogger, this._observableCollectionExFactory.Value, this._globalData, delivery);
    }
}
