/*
 * Builds DirectExpense items with the shared data source, logger and cache, passing itself in so
 * Copy can create further items through it. The price container factory is wrapped in Lazy and is
 * resolved only when an item is first created, after which the same instance is reused. The
 * parameterless Create reaches the constructor that always throws, so only the overload with a
 * parent gives a usable item.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Data
{
    public class DirectExpenseFactory : IDirectExpenseFactory
    {
        /// <summary>
        /// Lazy, so the container factory is resolved on the first Create rather than when this
        /// factory is built.
        /// </summary>
        private readonly Lazy<IDirectExpensePriceContainerFactory> _directExpensePriceContainerFactory;
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public DirectExpenseFactory(
            Lazy<IDirectExpensePriceContainerFactory> directExpensePriceContainerFactory, 
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache)
        {
            _directExpensePriceContainerFactory = directExpensePriceContainerFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public DirectExpense Create()
        {
            return new DirectExpense(
                this,
                _directExpensePriceContainerFactory.Value,
                _orderDataStructureDataSource,
                _cyritiaLogger,
                _cache);
        }

        /// <summary>
        /// A null model gives a new item with status New, while a given model is loaded as is.
        /// </summary>
        public DirectExpense Create(Delivery parent, Model.Order.DirectExpense model = null)
        {
            return new DirectExpense(
                this,
                _directExpensePriceContainerFactory.Value,
                _orderDataStructureDataSource,
                _cyritiaLogger,
                _cache,
                parent,
                model);
        }
    }
}
