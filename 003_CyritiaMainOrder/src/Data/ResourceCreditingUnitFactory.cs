/*
 * Builds ResourceCreditingUnit objects and hands each one the set of collaborators this factory
 * holds. Three of those collaborators arrive wrapped in Lazy and are only resolved, through Value,
 * when a unit is created. The order data source, logger and cache are passed through exactly as
 * received. Both Create overloads pass the factory itself along, so every unit gets the same
 * factory instance that built it.
 */
using System;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Common;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Order.Price;

namespace Cyritia.Main.Order.Data;

	public class ResourceCreditingUnitFactory : IResourceCreditingUnitFactory
	{
		/// <summary>
		/// The three factories are wrapped in Lazy, so none is constructed until Create first reads
		/// Value. Later calls reuse that same instance.
		/// </summary>
		private readonly System.Lazy<IResourcePriceContainerFactory> _resourcePriceContainerFactory;
        private readonly System.Lazy<IResourceHelperFactory> _resourceHelperFactory;
        private readonly System.Lazy<IResourcePriceFactory> _priceResourcePriceFactory;
		private readonly IOrderDataStructure _orderDataStructureDataSource;
		private readonly ICyritiaLogger _cyritiaLogger;
		private readonly global::Cyritia.Main.Common.ICache _cache;

		public ResourceCreditingUnitFactory(
			System.Lazy<IResourcePriceContainerFactory> resourcePriceContainerFactory,
			System.Lazy<IResourceHelperFactory> resourceHelperFactory,
            System.Lazy<IResourcePriceFactory> priceResourcePriceFactory,
			IOrderDataStructure orderDataStructureDataSource,
			ICyritiaLogger cyritiaLogger,
			global::Cyritia.Main.Common.ICache cache)
		{
			_resourcePriceContainerFactory=resourcePriceContainerFactory;
			_resourceHelperFactory=resourceHelperFactory;
            _priceResourcePriceFactory = priceResourcePriceFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
			_cyritiaLogger=cyritiaLogger;
			_cache=cache;
		}

		public ResourceCreditingUnit Create()
		{
			return new ResourceCreditingUnit(
                _resourcePriceContainerFactory.Value,
                this,
                _resourceHelperFactory.Value,
                _priceResourcePriceFactory.Value,
                _orderDataStructureDataSource,
				_cyritiaLogger,
				_cache);
		}

		/// <summary>
		/// Works like the parameterless overload but also passes a parent Delivery. The model is
		/// optional and is forwarded as null when the caller leaves it out.
		/// </summary>
		public ResourceCreditingUnit Create(Delivery parent, global::Cyritia.Main.Model.Order.ResourceCreditingUnit model = null)
		{
			return new ResourceCreditingUnit(
                _resourcePriceContainerFactory.Value,
				this,
                _resourceHelperFactory.Value,
                _priceResourcePriceFactory.Value,
                _orderDataStructureDataSource,
				_cyritiaLogger,
				_cache,
				parent,
				model);
		}
	}
