/*
 * Builds Header report objects from the factories and services given to its constructor. The
 * sixteen factories are held as Lazy wrappers and their Value is read only inside Create, so
 * building this factory builds none of them. The first Create resolves each one, and later calls
 * reuse the same instances. The two Create overloads differ in what the header receives. The model
 * overload passes all sixteen factories, the cache, the global data and the model. The
 * parameterless overload passes only the first nine factories plus the cache and global data.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.Invoices;

namespace Cyritia.Main.Order.ReportData.Invoices
{
    public class HeaderFactory : IHeaderFactory
    {
        private readonly Lazy<IRowFactory> _rowFactory;
        private readonly Lazy<IAccountingRowHelperFactory> _invoicesAccountingRowHelperFactory;
        private readonly Lazy<IHeaderDeliverOptionFactory> _headerDeliverOptionFactory;
        private readonly Lazy<ISalesLedgerTransactionItemFactory> _invoicesSalesLedgerTransactionItemFactory;
        private readonly Lazy<IDeliveryPackageFactory> _deliveryPackageFactory;
        private readonly Lazy<IDeliveryShipmentFactory> _deliveryShipmentFactory;
        private readonly Lazy<IDeliveryFactory> _invoicesDeliveryFactory;
        private readonly Lazy<IPriceObjectFactory> _invoicesPriceObjectFactory;
        private readonly Lazy<IHeaderTaxFactory> _invoicesHeaderTaxFactory;
        private readonly Lazy<IDeliveryDirectExpenseFactory> _deliveryDirectExpenseFactory;
        private readonly Lazy<IDeliveryExpenseFactory> _deliveryExpenseFactory;
        private readonly Lazy<IDeliveryAddServiceFactory> _deliveryAddServiceFactory;
        private readonly Lazy<IDeliveryPodFactory> _deliveryPodFactory;
        private readonly Lazy<IDeliveryCostPriceItemFactory> _deliveryCostPriceItemFactory;
        private readonly Lazy<IDeliveryPriceItemFactory> _deliveryPriceItemFactory;
        private readonly Lazy<IDeliveryAttachmentFactory> _deliveryAttachmentFactory;
        /// <summary>
        /// The cache and global data are not wrapped in Lazy and are handed to each Header as they
        /// are.
        /// </summary>
        private readonly ICache _cache;
        private readonly IGlobalData _globalData;

        /// <summary>
        /// Only stores the arguments; no Value is read here, so no factory is resolved yet.
        /// </summary>
        public HeaderFactory(
            Lazy<IRowFactory> rowFactory,
            Lazy<IAccountingRowHelperFactory> invoicesAccountingRowHelperFactory,
            Lazy<IHeaderDeliverOptionFactory> headerDeliverOptionFactory,
            Lazy<ISalesLedgerTransactionItemFactory> invoicesSalesLedgerTransactionItemFactory,
            Lazy<IDeliveryPackageFactory> deliveryPackageFactory,
            Lazy<IDeliveryShipmentFactory> deliveryShipmentFactory,
            Lazy<IDeliveryFactory> invoicesDeliveryFactory,
            Lazy<IPriceObjectFactory> invoicesPriceObjectFactory,
            Lazy<IHeaderTaxFactory> invoicesHeaderTaxFactory,
            Lazy<IDeliveryDirectExpenseFactory> deliveryDirectExpenseFactory,
            Lazy<IDeliveryExpenseFactory> deliveryExpenseFactory,
            Lazy<IDeliveryAddServiceFactory> deliveryAddServiceFactory,
            Lazy<IDeliveryPodFactory> deliveryPodFactory,
            Lazy<IDeliveryCostPriceItemFactory> deliveryCostPriceItemFactory,
            Lazy<IDeliveryPriceItemFactory> deliveryPriceItemFactory,
            Lazy<IDeliveryAttachmentFactory> deliveryAttachmentFactory,
            ICache cache,
            IGlobalData globalData)
        {
            _rowFactory = rowFactory;
            _invoicesAccountingRowHelperFactory = invoicesAccountingRowHelperFactory;
            _headerDeliverOptionFactory = headerDeliverOptionFactory;
            _invoicesSalesLedgerTransactionItemFactory = invoicesSalesLedgerTransactionItemFactory;
            _deliveryPackageFactory = deliveryPackageFactory;
            _deliveryShipmentFactory = deliveryShipmentFactory;
            _invoicesDeliveryFactory = invoicesDeliveryFactory;
            _invoicesPriceObjectFactory = invoicesPriceObjectFactory;
            _invoicesHeaderTaxFactory = invoicesHeaderTaxFactory;
            _deliveryDirectExpenseFactory = deliveryDirectExpenseFactory;
            _deliveryExpenseFactory = deliveryExpenseFactory;
            _deliveryAddServiceFactory = deliveryAddServiceFactory;
            _deliveryPodFactory = deliveryPodFactory;
            _deliveryCostPriceItemFactory = deliveryCostPriceItemFactory;
            _deliveryPriceItemFactory = deliveryPriceItemFactory;
            _deliveryAttachmentFactory = deliveryAttachmentFactory;
            _cache = cache;
            _globalData = globalData;
        }

        public Header Create(Cyritia.Main.Model.ReportData.Invoices.Header model)
        {
            // The arguments are positional and must stay in the Header constructor's parameter
            // order. Reading each Value here resolves that factory on the first call.
            Header h = new(
                _rowFactory.Value,
                _invoicesAccountingRowHelperFactory.Value,
                _headerDeliverOptionFactory.Value,
                _invoicesSalesLedgerTransactionItemFactory.Value,
                _deliveryPackageFactory.Value,
                _deliveryShipmentFactory.Value,
                _invoicesDeliveryFactory.Value,
                _invoicesPriceObjectFactory.Value,
                _invoicesHeaderTaxFactory.Value,
                _deliveryDirectExpenseFactory.Value,
                _deliveryExpenseFactory.Value,
                _deliveryAddServiceFactory.Value,
                _deliveryPodFactory.Value,
                _deliveryCostPriceItemFactory.Value,
                _deliveryPriceItemFactory.Value,
                _deliveryAttachmentFactory.Value,
                _cache,
                _globalData,
                model);

            return h;
        }

        /// <summary>
        /// Builds a header without a model, and without the direct-expense, expense, add-service,
        /// pod, cost-price-item, price-item and attachment factories. Headers made this way get
        /// none of those seven.
        /// </summary>
        public Header Create()
        {
            // Only the first nine lazy factories are resolved here; the other seven stay
            // unresolved if only this overload is ever called.
            Header h = new(
                _rowFactory.Value,
                _invoicesAccountingRowHelperFactory.Value,
                _headerDeliverOptionFactory.Value,
                _invoicesSalesLedgerTransactionItemFactory.Value,
                _deliveryPackageFactory.Value,
                _deliveryShipmentFactory.Value,
                _invoicesDeliveryFactory.Value,
                _invoicesPriceObjectFactory.Value,
                _invoicesHeaderTaxFactory.Value,
                _cache,
                _globalData);

            return h;
        }
    }
}
