/*
 * Creates a new CustomerPriceHelper on each Create call, all sharing the one cache given to this
 * factory's constructor.
 */
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.Price
{
    public class CustomerPriceHelperFactory : ICustomerPriceHelperFactory
    {
        public CustomerPriceHelperFactory(ICache cache)
        {
            _cache = cache;
        }

        public CustomerPriceHelper Create(  )
        {
            return new CustomerPriceHelper(_cache);
        }

        private readonly ICache _cache;
    }
}
