/*
 * Creates Expense items, handing each one the shared data source, logger and cache, plus itself so
 * that Copy can build new items through the same path. The price container factory is resolved
 * through Lazy on the first Create and reused for every later item. The parameterless Create leads
 * to the constructor that always throws.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Price.PriceContainers;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Data
{
    public class ExpenseFactory : IExpenseFactory
    {
        /// <summary>
        /// Lazy defers resolving the container factory until an item is actually created.
        /// </summary>
        private readonly Lazy<IExpensePriceContainerFactory> _expensePriceContainerFactory;
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public ExpenseFactory(
            Lazy<IExpensePriceContainerFactory> expensePriceContainerFactory, 
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache)
        {
            _expensePriceContainerFactory = expensePriceContainerFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public Expense Create()
        {
            return new Expense(
                this,
                _expensePriceContainerFactory.Value,
                _orderDataStructureDataSource,
                _cyritiaLogger,
                _cache);
        }

        /// <summary>
        /// With a null model the item starts empty and with status New; otherwise the given model
        /// is loaded.
        /// </summary>
        public Expense Create(Delivery parent, PriceExpense model = null)
        {
            return new Expense(
                this,
                _expensePriceContainerFactory.Value,
                _orderDataStructureDataSource,
                _cyritiaLogger,
                _cache,
                parent,
                model);
        }
    }
}
