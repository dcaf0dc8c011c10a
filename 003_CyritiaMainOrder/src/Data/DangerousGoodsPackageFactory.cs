/*
 * Creates DangerousGoodsPackage entries with the order data source and logger it was given, and
 * passes itself to each entry so the entry's Copy can create new ones.
 */
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public class DangerousGoodsPackageFactory : IDangerousGoodsPackageFactory
    {
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;

        public DangerousGoodsPackageFactory(IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger)
        {
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        public DangerousGoodsPackage Create()
        {
            // Reaches a constructor that throws, so only the overload with a parent yields an
            // entry.
            return new DangerousGoodsPackage(this, _orderDataStructureDataSource, _cyritiaLogger);
        }

        public DangerousGoodsPackage Create(Delivery parent, Model.Order.DangerousGoodsPackage model = null)
        {
            return new DangerousGoodsPackage(this, _orderDataStructureDataSource, _cyritiaLogger, parent, model);
        }
    }
}
