/*
 * Builds DangerousGoods data items with their shared services and passes itself in as each item's
 * factory, so Copy on an item can create further items. The package list factory is held lazily
 * and is resolved only when an item is created.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using Cyritia.Main.Order.Lists;

namespace Cyritia.Main.Order.Data
{
    public class DangerousGoodsFactory : IDangerousGoodsFactory
    {
        private readonly Lazy<IDangerousGoodsPackageListFactory> _dangerousGoodsPackageListFactory;
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public DangerousGoodsFactory(Lazy<IDangerousGoodsPackageListFactory> dangerousGoodsPackageListFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _dangerousGoodsPackageListFactory = dangerousGoodsPackageListFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        public DangerousGoods Create()
        {
            // Reaches the constructor that throws, so this overload never returns an item.
            return new DangerousGoods(_dangerousGoodsPackageListFactory.Value, this, _orderDataStructureDataSource, _cyritiaLogger, _cache);
        }

        public DangerousGoods Create(Delivery parent, Model.Order.DangerousGoods model = null)
        {
            // The item's package list is created for parent inside the constructor, and model,
            // when given, is loaded right away.
            return new DangerousGoods(_dangerousGoodsPackageListFactory.Value, this, _orderDataStructureDataSource, _cyritiaLogger, _cache, parent, model);
        }
    }
}
