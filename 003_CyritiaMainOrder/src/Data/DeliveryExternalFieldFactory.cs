/*
 * Builds DeliveryExternalField items and passes itself as their factory, together with its own
 * data source, logger and cache, so copies made through Copy share those dependencies.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class DeliveryExternalFieldFactory : IDeliveryExternalFieldFactory
{
    private readonly IOrderDataStructure _orderDataStructureDataSource;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly ICache _cache;

    public DeliveryExternalFieldFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
    {
        _orderDataStructureDataSource = orderDataStructureDataSource;
        _cyritiaLogger = cyritiaLogger;
        _cache = cache;
    }

    public DeliveryExternalField Create()
    {
        // Uses the constructor that always throws after chaining, so this call ends in that
        // exception.
        return new DeliveryExternalField(this, _orderDataStructureDataSource, _cyritiaLogger, _cache);
    }

    public DeliveryExternalField Create(Delivery parent, Model.Order.DeliveryExternalField model = null)
    {
        // A null model leaves the item unloaded.
        return new DeliveryExternalField(this, _orderDataStructureDataSource, _cyritiaLogger, _cache, parent, model);
    }

}
