/*
 * Builds `CreditingCorrection` objects from a fixed set of injected dependencies held by the
 * factory. Three of them (price, price object and crediting unit factories) and the shipment
 * action are wrapped in `Lazy<T>`, so they are resolved only when `Create` is first called. After
 * that, later calls reuse the same resolved instances. The non-lazy dependencies are handed
 * through unchanged to every object built. The two `Create` overloads differ only in whether a
 * parent shipment and an optional model are passed on.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Order.Price;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;
using Shipment = Cyritia.Main.Order.Data.Shipment;

namespace Cyritia.Main.Order.ResourceCrediting.CreditingCorrectionHelper
{
	public class CreditingCorrectionFactory : ICreditingCorrectionFactory
	{
		private readonly ICyritiaLogger _cyritiaLogger;
		/// <summary>
		/// Resolved through `.Value` inside `Create`, so building this factory does not construct
		/// the price, unit or shipment action services.
		/// </summary>
		private readonly Lazy<IResourcePriceFactory> _priceResourcePriceFactory;
		private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
		private readonly Lazy<IResourceCreditingUnitFactory> _resourceCreditingUnitFactory;
		private readonly ICreditingCorrection _creditingCorrectionDataSource;
		private readonly IResourceCrediting _resourceCreditingDataSource;
		private readonly ICustomerPriceHelperFactory _customerPriceHelperFactory;
		private readonly IOrderDataStructure _orderDataStructureDataSource;
		private readonly Lazy<IShipmentAction> _shipmentAction;
		private readonly ICache _cache;

		public CreditingCorrectionFactory(ICyritiaLogger cyritiaLogger,
											Lazy<IResourcePriceFactory> priceResourcePriceFactory,
											Lazy<IPriceObjectFactory> pricePriceObjectFactory,
											Lazy<IResourceCreditingUnitFactory> resourceCreditingUnitFactory,
											ICreditingCorrection creditingCorrectionDataSource,
											IResourceCrediting resourceCreditingDataSource,
											ICustomerPriceHelperFactory customerPriceHelperFactory,
											IOrderDataStructure orderDataStructureDataSource,
											Lazy<IShipmentAction> shipmentAction,
											ICache cache)
		{
			_cyritiaLogger = cyritiaLogger;
			_priceResourcePriceFactory = priceResourcePriceFactory;
			_pricePriceObjectFactory = pricePriceObjectFactory;
			_resourceCreditingUnitFactory = resourceCreditingUnitFactory;
			_creditingCorrectionDataSource = creditingCorrectionDataSource;
			_resourceCreditingDataSource = resourceCreditingDataSource;
			_customerPriceHelperFactory = customerPriceHelperFactory;
			_orderDataStructureDataSource = orderDataStructureDataSource;
			_shipmentAction = shipmentAction;
			_cache = cache;
		}

		/// <summary>
		/// Builds a correction with no parent shipment and no model, using only the shared
		/// dependencies.
		/// </summary>
		public CreditingCorrection Create()
		{
			return new CreditingCorrection(_cyritiaLogger,
											_priceResourcePriceFactory.Value,
											_pricePriceObjectFactory.Value,
											_resourceCreditingUnitFactory.Value,
											_creditingCorrectionDataSource,
											_customerPriceHelperFactory,
											_resourceCreditingDataSource,
											_orderDataStructureDataSource,
											_shipmentAction.Value,
											_cache);
		}

		/// <summary>
		/// Builds a correction attached to `parent`. `model` defaults to null and is passed through
		/// as given, so callers without stored correction data can omit it.
		/// </summary>
		public CreditingCorrection Create(Shipment parent, Cyritia.Main.Model.Order.CreditingCorrection model = null)
		{
			return new CreditingCorrection(_cyritiaLogger,
											_priceResourcePriceFactory.Value,
											_pricePriceObjectFactory.Value,
											_resourceCreditingUnitFactory.Value,
											_creditingCorrectionDataSource,
											_customerPriceHelperFactory,
											_resourceCreditingDataSource,
											_orderDataStructureDataSource,
											_shipmentAction.Value,
											_cache,
											parent,
											model);
		}
	}
}
