/*
 * Builds Header objects for supplier bill reports, giving each one the twelve sub-factories, the
 * cache and the global data it needs. The sub-factories are held as Lazy wrappers and are only
 * resolved when Create runs, so constructing this factory constructs none of them. Every Header
 * created by one factory instance receives the same sub-factory instances, since Lazy.Value
 * returns its first created value on later reads.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills {
	
	public class HeaderFactory : IHeaderFactory {
		
		/// <summary>
		/// Each Lazy field stays unresolved until the first Create call; after that its Value is
		/// reused for every header.
		/// </summary>
		private readonly Lazy<IAccountingRowHelperFactory> _supplierBillsAccountingRowHelperFactory;
		private readonly Lazy<ISalesLedgerTransactionItemFactory> _supplierBillsSalesLedgerTransactionItemFactory;
		private readonly Lazy<ICorrectionFactory> _correctionFactory;
		private readonly Lazy<IPriceObjectFactory> _supplierBillsPriceObjectFactory;
		private readonly Lazy<IAddressFactory> _supplierBillsAddressFactory;
		private readonly Lazy<IPriceItemFactory> _supplierBillsPriceItemFactory;
		private readonly Lazy<IAddServiceFactory> _supplierBillsAddServiceFactory;
		private readonly Lazy<IPODFactory> _supplierBillsPODFactory;
		private readonly Lazy<IPackageFactory> _supplierBillsPackageFactory;
		private readonly Lazy<IDeliveryFactory> _supplierBillsDeliveryFactory;
		private readonly Lazy<IHeaderTaxFactory> _supplierBillsHeaderTaxFactory;
		private readonly Lazy<IShipmentFactory> _supplierBillsShipmentFactory;
		
		/// <summary>
		/// Cache and global data are taken directly rather than lazily, so they exist as soon as
		/// this factory is built.
		/// </summary>
		private readonly ICache _cache;
        private readonly IGlobalData _globalData;

		/// <summary>
		/// Create passes these dependencies to Header in a different order (POD and Package before
		/// Delivery), so adding a dependency means updating both lists.
		/// </summary>
		public HeaderFactory(
			Lazy<IAccountingRowHelperFactory> supplierBillsAccountingRowHelperFactory,
			Lazy<ISalesLedgerTransactionItemFactory> supplierBillsSalesLedgerTransactionItemFactory,
			Lazy<ICorrectionFactory> correctionFactory,
			Lazy<IPriceObjectFactory> supplierBillsPriceObjectFactory,
            Lazy<IAddressFactory> supplierBillsAddressFactory,
			Lazy<IPriceItemFactory> supplierBillsPriceItemFactory,
			Lazy<IAddServiceFactory> supplierBillsAddServiceFactory,
			Lazy<IDeliveryFactory> supplierBillsDeliveryFactory,
			Lazy<IHeaderTaxFactory> supplierBillsHeaderTaxFactory,
			Lazy<IShipmentFactory> supplierBillsShipmentFactory,
            Lazy<IPODFactory> supplierBillsPODFactory,
            Lazy<IPackageFactory> supplierBillsPackageFactory,
			ICache cache,
            IGlobalData globalData)
        {
			_supplierBillsAccountingRowHelperFactory = supplierBillsAccountingRowHelperFactory;
			_supplierBillsSalesLedgerTransactionItemFactory = supplierBillsSalesLedgerTransactionItemFactory;
			_correctionFactory = correctionFactory;
			_supplierBillsPriceObjectFactory = supplierBillsPriceObjectFactory;
            _supplierBillsAddressFactory = supplierBillsAddressFactory;
			_supplierBillsPriceItemFactory = supplierBillsPriceItemFactory;
			_supplierBillsAddServiceFactory = supplierBillsAddServiceFactory;
            _supplierBillsDeliveryFactory = supplierBillsDeliveryFactory;
			_supplierBillsHeaderTaxFactory = supplierBillsHeaderTaxFactory;
			_supplierBillsShipmentFactory = supplierBillsShipmentFactory;
            _supplierBillsPODFactory = supplierBillsPODFactory;
            _supplierBillsPackageFactory = supplierBillsPackageFactory;
			_cache = cache;
            _globalData = globalData;
		}

		public Header Create(Model.ReportData.SupplierBills.Header model) {

			// Arguments are positional, so their order must match Header's constructor; the model
			// comes last and is the only per-call input.
			return new Header(
				_supplierBillsAccountingRowHelperFactory.Value, 
                _supplierBillsSalesLedgerTransactionItemFactory.Value, 
                _correctionFactory.Value, 
                _supplierBillsPriceObjectFactory.Value, 
                _supplierBillsAddressFactory.Value,
                _supplierBillsPriceItemFactory.Value, 
                _supplierBillsAddServiceFactory.Value,
                _supplierBillsPODFactory.Value,
                _supplierBillsPackageFactory.Value,
				_supplierBillsDeliveryFactory.Value, 
				_supplierBillsHeaderTaxFactory.Value, 
                _supplierBillsShipmentFactory.Value,
				_cache, 
                _globalData, 
                model
			);
		}
	}
}
