/*
 * Builds Shipment calculators. The generic and price-object factories are lazily resolved on the
 * first Create, and each calculator gets the same price data source.
 */
using Cyritia.Main.Order.Price.PriceMode;
using Cyritia.Main.Server.Interfaces.Prices;

namespace Cyritia.Main.Order.Price.PricePriceType;

public class ShipmentFactory : IShipmentFactory
{
	private readonly Lazy<IGenericFactory> _genericFactory;

	private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;

	private readonly IPrice _priceDataSource;

	public ShipmentFactory(Lazy<IGenericFactory> genericFactory, Lazy<IPriceObjectFactory> pricePriceObjectFactory, IPrice priceDataSource)
	{
		_genericFactory = genericFactory;
		_pricePriceObjectFactory = pricePriceObjectFactory;
		_priceDataSource = priceDataSource;
	}

	/// <summary>
	/// Each call returns a new Shipment whose OrderShipment must still be set.
	/// </summary>
	public Shipment Create()
	{
		return new Shipment(_genericFactory.Value, _pricePriceObjectFactory.Value, _priceDataSource);
	}
}
