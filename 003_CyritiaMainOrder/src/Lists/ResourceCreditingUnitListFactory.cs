/*
 * Builds ResourceCreditingUnitList instances for several owning entity types, passing the same
 * injected logger, collection factory and global data to each. Each Create overload differs only
 * in the owner object handed to the list constructor.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Lists;

public class ResourceCreditingUnitListFactory : IResourceCreditingUnitListFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    /// <summary>
    /// Kept Lazy so the collection factory is resolved only when the first list is built; each
    /// Create then reads .Value, which returns the same instance every time.
    /// </summary>
    private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
    private readonly IGlobalData _globalData;

    public ResourceCreditingUnitListFactory(ICyritiaLogger cyritiaLogger, Lazy<IObservableCollectionExFactory> observableCollectionExFactory, IGlobalData globalData)
    {
        _cyritiaLogger = cyritiaLogger;
        _observableCollectionExFactory = observableCollectionExFactory;
        _globalData = globalData;
    }
    
    /// <summary>
    /// Each call returns a new list for the given delivery; nothing is cached.
    /// </summary>
    public ResourceCreditingUnitList Create(Delivery del)
    {
        return new ResourceCreditingUnitList(this._cyritiaLogger, this._observableCollectionExFactory.Value, this._globalData, del);
    }

	public ResourceCreditingUnitList Create(Shipment shi)
    {
        return new ResourceCreditingUnitList(this._cyritiaLogger, this._observableCollectionExFactory.Value, this._globalData, shi);
    }

    public ResourceCreditingUnitList Create(AddService pas)
    {
        return new ResourceCreditingUnitList(this._cyritiaLogger, this._observableCollectionExFactory.Value, this._globalData, pas);
    }

    public ResourceCreditingUnitList Create(PriceItem pit)
    {
        return new ResourceCreditingUnitList(this._cyritiaLogger, this._observableCollectionExFactory.Value, this._globalData, pit);
    }
    
    public ResourceCreditingUnitList Create(Address adr)
    {
        return new ResourceCreditingUnitList(this._cyritiaLogger, this._observableCollectionExFactory.Value, this._globalData, adr);
    }
    
}
