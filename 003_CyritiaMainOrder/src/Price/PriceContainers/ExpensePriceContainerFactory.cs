/*
 * Creates an ExpensePriceContainer on each call. The order data structure comes from the Func,
 * invoked anew every time, the price object factory is resolved once through Lazy and reused, and
 * the logger and price service are shared by all created containers.
 */
using System;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers;

public class ExpensePriceContainerFactory(
    ICyritiaLogger cyritiaLogger,
    Func<IOrderDataStructure> orderDataStructureDataSource,
    Lazy<IPriceObjectFactory> pricePriceObjectFactory,
    IPrice priceDataSource) : IExpensePriceContainerFactory
{

    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly Func<IOrderDataStructure> _orderDataStructureDataSource = orderDataStructureDataSource;
    private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory = pricePriceObjectFactory;
    private readonly IPrice _priceDataSource = priceDataSource;

    public ExpensePriceContainer Create()
    {
        return new ExpensePriceContainer(_cyritiaLogger, _orderDataStructureDataSource.Invoke(), _pricePriceObjectFactory.Value, _priceDataSource);
    }
}
