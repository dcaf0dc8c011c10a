/*
 * Creates a ResourcePriceContainer on each call. The order data structure is obtained by invoking
 * the Func each time, and the price object factory is resolved once through Lazy and reused; no
 * price service is needed because these containers save through the order data structure.
 */
using System;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers;

public class ResourcePriceContainerFactory(
    ICyritiaLogger cyritiaLogger,
    Func<IOrderDataStructure> orderDataStructureDataSource,
    Lazy<IPriceObjectFactory> pricePriceObjectFactory) : IResourcePriceContainerFactory
{

    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly Func<IOrderDataStructure> _orderDataStructureDataSource = orderDataStructureDataSource;
    private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory = pricePriceObjectFactory;

    public ResourcePriceContainer Create()
    {
        return new ResourcePriceContainer(_cyritiaLogger, _orderDataStructureDataSource.Invoke(), _pricePriceObjectFactory.Value);
    }
}
