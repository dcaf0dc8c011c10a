using System;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Price.PriceContainers;

/// <summary>
/// Builds PriceItemPriceContainer instances, taking a fresh order data structure on each Create and
/// resolving the price object factory lazily.
/// </summary>
public class PriceItemPriceContainerFactory(
    ICyritiaLogger cyritiaLogger,
    Func<IOrderDataStructure> orderDataStructureDataSource,
    Lazy<IPriceObjectFactory> pricePriceObjectFactory,
    IPrice serverPrice) : IPriceItemPriceContainerFactory
{

    private readonly ICyritiaLogger _cyritiaLogger = cyritiaLogger;
    private readonly Func<IOrderDataStructure> _orderDataStructureDataSource = orderDataStructureDataSource;
    private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory = pricePriceObjectFactory;
    private readonly IPrice _serverPrice = serverPrice;

    public PriceItemPriceContainer Create()
    {
        // PriceItem is left unset. The caller assigns it before use.
        return new PriceItemPriceContainer(_cyritiaLogger, _orderDataStructureDataSource.Invoke(), _pricePriceObjectFactory.Value, _serverPrice);
    }
}
