/*
 * Creates a DirectExpensePriceContainer on each call. The order data structure is fetched by
 * invoking the Func every time, the price object factory is resolved once through Lazy and then
 * reused, and the logger and price service are shared by all containers it creates.
 */
using System;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers;

public class DirectExpensePriceContainerFactory(
    ICyritiaLogger cyritiaLogger,
    Func<IOrderDataStructure> orderDataStructureDataSource,
    Lazy<IPriceObjectFactory> pricePriceObjectFactory,
    IPrice priceDataSource) : IDirectExpensePriceContainerFactory
{

    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly Func<IOrderDataStructure> _orderDataStructureDataSource= orderDataStructureDataSource;
    private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory = pricePriceObjectFactory;
    private readonly IPrice _priceDataSource = priceDataSource;

    public DirectExpensePriceContainer Create()
    {
        return new DirectExpensePriceContainer(_cyritiaLogger, _orderDataStructureDataSource.Invoke(), _pricePriceObjectFactory.Value, _priceDataSource);
    }
}
