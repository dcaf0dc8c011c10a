/*
 * Creates a new Expense on each call. The price object factory is resolved through Lazy on the
 * first Create and then shared, and the data source is passed on directly.
 */
using Cyritia.Main.Order.Price.PricePriceType;
using Cyritia.Main.Server.Interfaces.Prices;
using System;

namespace Cyritia.Main.Order.Price.PricePriceType
{
    public class ExpenseFactory : IExpenseFactory
    {
        private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
        private readonly IPrice _priceDataSource;
        public ExpenseFactory(Lazy<IPriceObjectFactory> pricePriceObjectFactory, IPrice priceDataSource)
        {
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _priceDataSource = priceDataSource;
        }

        public Expense Create()
        {
            return new Expense(_pricePriceObjectFactory.Value, _priceDataSource);
        }
    }
}
