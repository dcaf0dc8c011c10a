/*
 * Assembles ResourcePrice objects from a fixed set of injected factories, helpers and services.
 * Twelve dependencies arrive wrapped in Lazy and are only stored by the constructor, so none of
 * them is built before the first Create call. Create then reads each Value and passes all fifteen
 * dependencies, including the data source, logger and cache, which are passed straight through, to
 * the ResourcePrice constructor in one fixed order.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.Price.PricePriceType;
using Cyritia.Main.Order.Price;
using IAddressFactory = Cyritia.Main.Order.Price.PricePriceType.IAddressFactory;
using IShipmentFactory = Cyritia.Main.Order.Price.PricePriceType.IShipmentFactory;
using IAddServiceFactory = Cyritia.Main.Order.Price.PricePriceType.IAddServiceFactory;

namespace Cyritia.Main.Order.Price
{
	public class ResourcePriceFactory: IResourcePriceFactory
	{
		private readonly Lazy<IAddressFactory> _pricePriceTypeAddressFactory;
		/// <summary>
		/// Two distinct price item factories are held, one from PricePriceType and one from
		/// Order.Data. Only the qualified type names keep them apart, so they must not be swapped.
		/// </summary>
		private readonly Lazy<PricePriceType.IPriceItemFactory> _pricePriceTypePriceItemFactory;
		private readonly Lazy<Order.Data.IPriceItemFactory> _dataPriceItemFactory;
		private readonly Lazy<IShipmentFactory> _pricePriceTypeShipmentFactory;
		private readonly Lazy<IAddServiceFactory> _pricePriceTypeAddServiceFactory;
		private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
		private readonly Lazy<ICustomerPriceHelperFactory> _customerPriceHelperFactory;
		private readonly Lazy<IResourceFactory> _resourceFactory;
		private readonly Lazy<ResourceValueCache.IResourceCacheFactory> _resourceCacheFactory;
		private readonly Lazy<IPriceUtilFactory> _priceUtilFactory;
		private readonly Server.Interfaces.Prices.IPrice _priceDataSource;
		private readonly ICyritiaLogger _cyritiaLogger;
		private readonly Lazy<IPriceUtilHelper> _priceUtilHelper;
		private readonly Lazy<IPriceListHelperTools> _priceListHelperTools;
		private readonly ICache _cache;

		/// <summary>
		/// Only stores its arguments; reading any Lazy Value here would build the wrapped factory
		/// at construction time.
		/// </summary>
		public ResourcePriceFactory(
			Lazy<IAddressFactory> pricePriceTypeAddressFactory,
			Lazy<PricePriceType.IPriceItemFactory> pricePriceTypePriceItemFactory,
			Lazy<Order.Data.IPriceItemFactory> dataPriceItemFactory,
			Lazy<IShipmentFactory> pricePriceTypeShipmentFactory,
			Lazy<IAddServiceFactory> pricePriceTypeAddServiceFactory,
			Lazy<IPriceObjectFactory> pricePriceObjectFactory,
			Lazy<ICustomerPriceHelperFactory> customerPriceHelperFactory,
			Lazy<IResourceFactory> resourceFactory,
			Lazy<ResourceValueCache.IResourceCacheFactory> resourceCacheFactory,
			Lazy<IPriceUtilFactory> priceUtilFactory,
			Server.Interfaces.Prices.IPrice priceDataSource,
			ICyritiaLogger cyritiaLogger,
			Lazy<IPriceUtilHelper> priceUtilHelper,
			Lazy<IPriceListHelperTools> priceListHelperTools,
			ICache cache)
		{
			_pricePriceTypeAddressFactory = pricePriceTypeAddressFactory;
			_pricePriceTypePriceItemFactory = pricePriceTypePriceItemFactory;
			_dataPriceItemFactory = dataPriceItemFactory;
			_pricePriceTypeShipmentFactory = pricePriceTypeShipmentFactory;
			_pricePriceTypeAddServiceFactory = pricePriceTypeAddServiceFactory;
			_pricePriceObjectFactory = pricePriceObjectFactory;
			_customerPriceHelperFactory = customerPriceHelperFactory;
			_resourceFactory = resourceFactory;
			_resourceCacheFactory = resourceCacheFactory;
			_priceUtilFactory = priceUtilFactory;
			_priceDataSource = priceDataSource;
			_cyritiaLogger = cyritiaLogger;
			_priceUtilHelper = priceUtilHelper;
			_priceListHelperTools = priceListHelperTools;
			_cache = cache;
		}

		/// <summary>
		/// Each call returns a new ResourcePrice. Because Lazy caches its value, every
		/// ResourcePrice from this factory shares the same factory and helper instances. The
		/// arguments are positional, so their order must match the ResourcePrice constructor.
		/// </summary>
		public ResourcePrice Create()
		{
			return new ResourcePrice(
				_pricePriceTypeAddressFactory.Value,
				_pricePriceTypePriceItemFactory.Value,
				_dataPriceItemFactory.Value,
				_pricePriceTypeShipmentFactory.Value,
				_pricePriceTypeAddServiceFactory.Value,
				_pricePriceObjectFactory.Value,
				_customerPriceHelperFactory.Value,
				_resourceFactory.Value,
				_resourceCacheFactory.Value,
				_priceUtilFactory.Value,
				_priceDataSource,
				_cyritiaLogger,
				_priceUtilHelper.Value,
				_priceListHelperTools.Value,
				_cache
			);
		}
	}
}
