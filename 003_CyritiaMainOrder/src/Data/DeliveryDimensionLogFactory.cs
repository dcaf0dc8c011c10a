/*
 * Creates DeliveryDimensionLog objects with the shared logger, optionally attached to a parent
 * delivery and loaded from a model.
 */
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class DeliveryDimensionLogFactory : IDeliveryDimensionLogFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    
    public DeliveryDimensionLogFactory(ICyritiaLogger cyritiaLogger)
    {
        _cyritiaLogger = cyritiaLogger;
    }
    
    public DeliveryDimensionLog Create()
    {
        // Calls the constructor that always throws, so this overload never returns an object.
        return new DeliveryDimensionLog(_cyritiaLogger);
    }

    public DeliveryDimensionLog Create(Delivery parent, Model.Order.DeliveryDimensionLog? model = null)
    {
        return new DeliveryDimensionLog(_cyritiaLogger, parent, model);
    }
}
