/*
 * Creates a new DirectExpense on each call, sharing one price object factory that Lazy resolves on
 * the first call.
 */
using System;

namespace Cyritia.Main.Order.Price.PricePriceType
{
    public class DirectExpenseFactory : IDirectExpenseFactory
    {
        private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;

        public DirectExpenseFactory(Lazy<IPriceObjectFactory> pricePriceObjectFactory)
        {
            _pricePriceObjectFactory = pricePriceObjectFactory;
        }

        public DirectExpense Create()
        {
            return new DirectExpense(_pricePriceObjectFactory.Value);
        }
    }
}
