/*
 * Builds SupplierBill report objects and hands each new instance the shared cache, logger and bill
 * data source. The template factory and loader factory are held as Lazy wrappers, so they are
 * resolved only on the first Create call and reused after that.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Order.ReportData.SupplierBills;
using Cyritia.Main.Report.Parsers;
using Cyritia.Main.Server.Interfaces.Economy.SupplierBills;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.ReportData
{
    public class SupplierBillFactory : ISupplierBillFactory
    {
        private readonly Lazy<ITemplateFactory> _templateFactory;
        private readonly ICache _cache;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<ILoaderFactory> _supplierBillsLoaderFactory;
        private readonly ISupplierBill _supplierBillDataSoure;

        public SupplierBillFactory(Lazy<ITemplateFactory> templateFactory, ICache cache, ICyritiaLogger cyritiaLogger, Lazy<ILoaderFactory> supplierBillsLoaderFactory,
        ISupplierBill supplierBillDataSoure)
        {
            _templateFactory = templateFactory;
            _cache = cache;
            _cyritiaLogger = cyritiaLogger;
            _supplierBillsLoaderFactory = supplierBillsLoaderFactory;
            _supplierBillDataSoure = supplierBillDataSoure;
        }

        /// <summary>
        /// Each call returns a new SupplierBill; only the lazily resolved factories are shared
        /// between instances.
        /// </summary>
        public SupplierBill Create() => new(_templateFactory.Value, _cache, _cyritiaLogger, _supplierBillsLoaderFactory.Value, _supplierBillDataSoure);

    }
}
