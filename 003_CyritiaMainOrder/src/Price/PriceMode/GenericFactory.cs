/*
 * Builds `Generic` price-mode objects, one per `Create` call, for a given `PPT_PricePriceType`.
 * The factory holds shared dependencies from its constructor. The lazy dependencies are only
 * resolved when `Create` runs, so every `Generic` it produces receives the same helper instances.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Tables;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Price.PriceMode;

public class GenericFactory : IGenericFactory
{
    /// <summary>
    /// These `Lazy` wrappers put off resolving the helpers until the first `Create` call. After
    /// that, each call reuses the instance that the `Lazy` has cached.
    /// </summary>
    private readonly Lazy<IPriceUtilFactory> _priceUtilFactory;
    private readonly IPrice _priceDataSource;
    private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
    private readonly ICyritiaLogger _cyritiaLogger;
    private readonly Lazy<IPriceUtilHelper> _priceUtilHelper;
    private readonly Lazy<IPriceListHelperTools> _priceListHelperTools;
    private readonly ICache _cache;

    public GenericFactory(
        Lazy<IPriceUtilFactory> priceUtilFactory,
        IPrice priceDataSource,
        Lazy<IPriceObjectFactory> pricePriceObjectFactory,
        ICyritiaLogger cyritiaLogger,
        Lazy<IPriceUtilHelper> priceUtilHelper,
        Lazy<IPriceListHelperTools> priceListHelperTools,
        ICache cache)
    {
        _priceUtilFactory = priceUtilFactory;
        _priceDataSource = priceDataSource;
        _pricePriceObjectFactory = pricePriceObjectFactory;
        _cyritiaLogger = cyritiaLogger;
        _priceUtilHelper = priceUtilHelper;
        _priceListHelperTools = priceListHelperTools;
        _cache = cache;
    }

    public Generic Create(PPT_PricePriceType ppt)
    {
        // Reads each lazy dependency through `Value` and passes the eager ones directly. The price
        // type `ppt` goes last and is not checked for null here.
        return new Generic(
            _priceUtilFactory.Value,
            _priceDataSource,
            _pricePriceObjectFactory.Value,
            _cyritiaLogger,
            _priceUtilHelper.Value,
            _priceListHelperTools.Value,
            _cache,
            ppt);
    }
}
