/*
 * Builds CustomerPrice objects from a fixed set of dependencies captured once in the constructor.
 * Most helper factories arrive wrapped in Lazy, so none of them is created until the first Create
 * call reads its Value. After that, every CustomerPrice from this factory receives the same
 * instances. The price and order data sources, the logger and the cache are held directly and
 * passed on unchanged. The two Create overloads differ only in whether a user id is appended as
 * the last constructor argument.
 */
using Cyritia.Main.Order.Price.PricePriceType;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Server.Interfaces.Prices;
using Cyritia.Main.Utility;
using System;
using Cyritia.Main.Common;

namespace Cyritia.Main.Order.Price
{
    public class CustomerPriceFactory : ICustomerPriceFactory
    {
        /// <summary>
        /// Only stores the arguments and evaluates no Lazy here, so building this factory does not
        /// build any of the wrapped factories or helpers.
        /// </summary>
        public CustomerPriceFactory(Lazy<IDirectExpenseFactory> pricePriceTypeDirectExpenseFactory, Lazy<IPriceObjectFactory> pricePriceObjectFactory, Lazy<IDeliveryCorrectionFactory> pricePriceTypeDeliveryCorrectionFactory, Lazy<IExpenseFactory> pricePriceTypeExpenseFactory, Lazy<IAddServiceFactory> pricePriceTypeAddServiceFactory, Lazy<IPriceItemFactory> pricePriceTypePriceItemFactory, Lazy<Data.IPriceItemFactory> dataPriceItemFactory, Lazy<IDeliveryFactory> pricePriceTypeDeliveryFactory, Lazy<ICustomerPriceHelperFactory> customerPriceHelperFactory, Lazy<IPriceUtilFactory> priceUtilFactory, IPrice priceDataSource , IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, Lazy<IPriceUtilHelper> priceUtilHelper, Lazy<IPriceListHelperTools> priceListHelperTools, ICache cache)
        {
            _pricePriceTypeDirectExpenseFactory = pricePriceTypeDirectExpenseFactory;
            _pricePriceObjectFactory = pricePriceObjectFactory;
            _pricePriceTypeDeliveryCorrectionFactory = pricePriceTypeDeliveryCorrectionFactory;
            _pricePriceTypeExpenseFactory = pricePriceTypeExpenseFactory;
            _pricePriceTypeAddServiceFactory = pricePriceTypeAddServiceFactory;
            _pricePriceTypePriceItemFactory = pricePriceTypePriceItemFactory;
            _dataPriceItemFactory = dataPriceItemFactory;
            _pricePriceTypeDeliveryFactory = pricePriceTypeDeliveryFactory;
            _customerPriceHelperFactory = customerPriceHelperFactory;
            _priceUtilFactory = priceUtilFactory;
            _priceDataSource = priceDataSource;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _priceUtilHelper = priceUtilHelper;
            _priceListHelperTools = priceListHelperTools;
            _cache = cache;
        }

        /// <summary>
        /// Each .Value forces its Lazy on first use, so the first Create call pays for building the
        /// wrapped factories, and an exception thrown while building one surfaces from that call
        /// rather than from the constructor.
        /// </summary>
        public CustomerPrice Create()
        {
            return new CustomerPrice(_pricePriceTypeDirectExpenseFactory.Value, _pricePriceObjectFactory.Value, _pricePriceTypeDeliveryCorrectionFactory.Value, _pricePriceTypeExpenseFactory.Value, _pricePriceTypeAddServiceFactory.Value, _pricePriceTypePriceItemFactory.Value, _dataPriceItemFactory.Value, _pricePriceTypeDeliveryFactory.Value, _customerPriceHelperFactory.Value, _priceUtilFactory.Value, _priceDataSource, _orderDataStructureDataSource, _cyritiaLogger, _priceUtilHelper.Value, _priceListHelperTools.Value, _cache );
        }

        /// <summary>
        /// Passes the same dependencies as the parameterless overload, in the same order, plus
        /// USR_Id as the final argument; arguments are positional, so their order follows the
        /// CustomerPrice constructor's parameters.
        /// </summary>
        public CustomerPrice Create( int USR_Id )
        {
            return new CustomerPrice(_pricePriceTypeDirectExpenseFactory.Value, _pricePriceObjectFactory.Value, _pricePriceTypeDeliveryCorrectionFactory.Value, _pricePriceTypeExpenseFactory.Value, _pricePriceTypeAddServiceFactory.Value, _pricePriceTypePriceItemFactory.Value, _dataPriceItemFactory.Value, _pricePriceTypeDeliveryFactory.Value, _customerPriceHelperFactory.Value, _priceUtilFactory.Value, _priceDataSource, _orderDataStructureDataSource, _cyritiaLogger, _priceUtilHelper.Value, _priceListHelperTools.Value, _cache, USR_Id );
        }

        /// <summary>
        /// All fields are readonly after construction, so every Create call reads the same Lazy
        /// wrappers, data sources, logger and cache.
        /// </summary>
        private readonly Lazy<IDirectExpenseFactory> _pricePriceTypeDirectExpenseFactory;
        private readonly Lazy<IPriceObjectFactory> _pricePriceObjectFactory;
        private readonly Lazy<IDeliveryCorrectionFactory> _pricePriceTypeDeliveryCorrectionFactory;
        private readonly Lazy<IExpenseFactory> _pricePriceTypeExpenseFactory;
        private readonly Lazy<IAddServiceFactory> _pricePriceTypeAddServiceFactory;
        private readonly Lazy<IPriceItemFactory> _pricePriceTypePriceItemFactory;
        private readonly Lazy<Data.IPriceItemFactory> _dataPriceItemFactory;
        private readonly Lazy<IDeliveryFactory> _pricePriceTypeDeliveryFactory;
        private readonly Lazy<ICustomerPriceHelperFactory> _customerPriceHelperFactory;
        private readonly Lazy<IPriceUtilFactory> _priceUtilFactory;
        private readonly IPrice _priceDataSource;
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<IPriceUtilHelper> _priceUtilHelper;
        private readonly Lazy<IPriceListHelperTools> _priceListHelperTools;
        private readonly ICache _cache;
    }
}
