/*
 * Builds `GoodsItem` objects with the data source and logger given at construction. It passes
 * itself in as the factory, so each item's `Copy` can create new items the same way.
 */
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;


namespace Cyritia.Main.Order.Data
{
    public class GoodsItemFactory : IGoodsItemFactory
    {
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;

        public GoodsItemFactory(IOrderDataStructure orderDataStructureDataSource,
                                ICyritiaLogger cyritiaLogger)
        {
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        public GoodsItem Create()
        {
            // This targets a constructor that always throws, so this overload never returns an
            // item.
            return new GoodsItem(this, _orderDataStructureDataSource, _cyritiaLogger);
        }

        public GoodsItem Create(Delivery parent, Model.Order.GoodsItem? model = null)
        {
            // With a model, the item is loaded and left with `DataChanged` false. Without one, it
            // starts empty with `OFF_Id` taken from `parent` when given.
            return new GoodsItem(this, _orderDataStructureDataSource, _cyritiaLogger, parent, model);
        }
    }
}
