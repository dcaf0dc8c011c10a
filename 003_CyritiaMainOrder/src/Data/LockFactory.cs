/*
 * Creates Lock instances that share this factory's logger and order data source. The factory
 * passes itself in, so Lock.Copy builds its copies through it. The parameterless Create calls the
 * Lock constructor that always throws.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data;

public class LockFactory : ILockFactory
{
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly IOrderDataStructure _orderDataStructureDataSource;

    public LockFactory(ICyritiaLogger cyritiaLogger, IOrderDataStructure orderDataStructureDataSource)
    {
        _cyritiaLogger = cyritiaLogger;
        _orderDataStructureDataSource = orderDataStructureDataSource;
    }

    public Lock Create()
    {
        return new Lock(_cyritiaLogger, this, _orderDataStructureDataSource);
    }

    public Lock Create(Delivery parent, Address address, Model.Order.Lock model = null)
    {
        return new Lock(_cyritiaLogger, this, _orderDataStructureDataSource, parent, address, model);
    }
}
