/*
 * Builds `FreightBillScan` objects, handing each one the data source, logger and cache given at
 * construction. It passes itself in as the factory, so a scan's `Copy` can create further scans
 * through the same dependencies.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Order.Data
{
    public class FreightBillScanFactory : IFreightBillScanFactory
    {
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public FreightBillScanFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public FreightBillScan Create()
        {
            // This targets the constructor that always throws, so this overload never returns a
            // scan.
            return new FreightBillScan(this, _orderDataStructureDataSource, _cyritiaLogger, _cache);
        }

        public FreightBillScan Create(Delivery parent, Model.Order.FreightBillScan? model = null)
        {
            // Passing `model` as null gives an empty scan under `parent`; a model is loaded
            // immediately.
            return new FreightBillScan(this, _orderDataStructureDataSource, _cyritiaLogger, _cache, parent, model);
        }
    }
}
