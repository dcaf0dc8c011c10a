/*
 * Creates PriceItem wrappers, giving each one the cache passed to this factory and the model to
 * wrap.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class PriceItemFactory : IPriceItemFactory
    {
        private readonly ICache _cache;

        public PriceItemFactory(ICache cache)
        {
            _cache = cache;
        }

        /// <summary>
        /// The model type is fully qualified because it shares the PriceItem name.
        /// </summary>
        public PriceItem Create(Model.ReportData.SupplierBills.PriceItem model)
        {
            return new PriceItem(_cache, model);
        }
    }
}
