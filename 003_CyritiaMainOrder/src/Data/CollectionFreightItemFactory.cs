/*
 * Creates CollectionFreightItem objects with the shared order data source and logger; each item
 * queries its delivery immediately in its constructor.
 */
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public class CollectionFreightItemFactory: ICollectionFreightItemFactory
    {
        private readonly IOrder _orderDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;

        public CollectionFreightItemFactory(IOrder orderDataSource, ICyritiaLogger cyritiaLogger)
        {
            _orderDataSource = orderDataSource;
            _cyritiaLogger = cyritiaLogger;
        }

        /// <summary>
        /// Passing 0 for either id yields an item with no delivery data loaded.
        /// </summary>
        public CollectionFreightItem Create(int OFF_Id, int DEL_Id)
        {
            return new CollectionFreightItem(_orderDataSource, _cyritiaLogger, OFF_Id, DEL_Id);
        }
    }
}
