/*
 * Creates a DeliveryPriceContainer on each call. The order data structure comes from a Func
 * invoked on every Create, so each container gets whatever instance the delegate returns then,
 * while the price object factory is resolved once through Lazy and the server price service is
 * shared by all.
 */
using System;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers;

public class DeliveryPriceContainerFactory(
    Func<IOrderDataStructure> orderDataStructureDataSource,
    Lazy<IPriceObjectFactory> pricePriceObjectFactory,
    IPrice serverPrice,
    ICyritiaLogger cyritiaLogger) : IDeliveryPriceContainerFactory
{
    private readonly Func<IOrderDataStructure> _orderDataStructureDataSource = orderDataStructureDataSource;
    private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory = pricePriceObjectFactory;
    private readonly IPrice _serverPrice = serverPrice;
    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;

    public DeliveryPriceContainer Create()
    {
        return new DeliveryPriceContainer(_orderDataStructureDataSource.Invoke(), _pricePriceObjectFactory.Value, _serverPrice, _cyritiaLogger);
    }
}
