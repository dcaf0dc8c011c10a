/*
 * Builds POD items, handing each one the cache given to this factory together with the DeliveryPod
 * it is asked to wrap.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.ReportData.SupplierBills;

namespace Cyritia.Main.Order.ReportData.SupplierBills
{
    public class PODFactory : IPODFactory
    {
        private readonly ICache _cache;

        public PODFactory(ICache cache)
        {
            _cache = cache;
        }

        public POD Create(DeliveryPod model)
        {
            return new POD(_cache, model);
        }
    }
}
