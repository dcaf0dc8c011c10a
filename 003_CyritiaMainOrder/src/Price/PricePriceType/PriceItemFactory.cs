/*
 * Builds PriceItem calculators. The lazily supplied generic factory, price-object factory and
 * helper tools are each resolved on the first Create and reused afterwards, and the one cache is
 * shared with every item.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.Price.PriceMode;

namespace Cyritia.Main.Order.Price.PricePriceType;

public class PriceItemFactory : IPriceItemFactory
{
	private readonly Lazy<IGenericFactory> _genericFactory;

	private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;

	private readonly Lazy<IPriceListHelperTools> _priceListHelperTools;

	private readonly ICache _cache;

	public PriceItemFactory(Lazy<IGenericFactory> genericFactory, Lazy<IPriceObjectFactory> pricePriceObjectFactory, Lazy<IPriceListHelperTools> priceListHelperTools, ICache cache)
	{
		_genericFactory = genericFactory;
		_pricePriceObjectFactory = pricePriceObjectFactory;
		_priceListHelperTools = priceListHelperTools;
		_cache = cache;
	}

	/// <summary>
	/// Each call returns a new PriceItem whose OrderPriceItem must still be set.
	/// </summary>
	public PriceItem Create()
	{
		return new PriceItem(_genericFactory.Value, _pricePriceObjectFactory.Value, _priceListHelperTools.Value, _cache);
	}
}
