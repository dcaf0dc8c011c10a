/*
 * Provides the shared base for price modes: the constructor stores a price-util factory and a
 * price data source, then builds one PriceUtil from that factory for subclasses to use, and a
 * static helper keeps a price inside a calculation's limits.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.SelectableItems;

namespace Cyritia.Main.Order.Price.PriceMode;

public abstract class AbstractPriceMode
{
	protected readonly IPriceUtilFactory _priceUtilFactory;

	protected readonly Server.Interfaces.Prices.IPrice _priceDataSource;

	protected PriceUtil _priceUtil;

	public AbstractPriceMode(IPriceUtilFactory priceUtilFactory, Server.Interfaces.Prices.IPrice priceDataSource)
	{
		_priceUtilFactory = priceUtilFactory;
		_priceDataSource = priceDataSource;
		_priceUtil = _priceUtilFactory.Create();
	}

	/// <summary>
	/// A missing price yields the minimum. Otherwise the price is clamped. With minimum 10 and
	/// maximum 50, a price of 60 gives 50, 5 gives 10 and 30 stays 30.
	/// </summary>
	protected static decimal? CheckMinAndMaxPrice(PriceCollectionCalculation pcc, decimal? currentPrice)
	{
		if (!currentPrice.HasValue)
		{
			return pcc.PCC_MinimumPrice;
		}
		if (pcc.PCC_MaximumPrice < currentPrice)
		{
			return pcc.PCC_MaximumPrice;
		}
		if (pcc.PCC_MinimumPrice > currentPrice)
		{
			return pcc.PCC_MinimumPrice;
		}
		return currentPrice;
	}
}
