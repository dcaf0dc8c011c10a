/*
 * Creates NotificationRequestSelection objects and passes each one the shared logger, cache and
 * order data source, plus this factory, which the selection's Copy uses to make new instances. The
 * three overloads match the selection's constructors: an empty one, one around a parent Delivery
 * and an optional model, and one that sets the id matching a notification trigger.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;

namespace Cyritia.Main.Order.Data
{
    public class NotificationRequestSelectionFactory : INotificationRequestSelectionFactory
    {
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Common.ICache _cache;

        private readonly IOrderDataStructure _orderDataStructureDataSource;

        public NotificationRequestSelectionFactory(
            ICyritiaLogger cyritiaLogger,
            ICache cache,
            IOrderDataStructure orderDataStructureDataSource
        )
        {
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;

            _orderDataStructureDataSource = orderDataStructureDataSource;
        }

        /// <summary>
        /// Calls the constructor that always throws, so this overload raises an exception on every
        /// call.
        /// </summary>
        public NotificationRequestSelection Create()
        {
            return new NotificationRequestSelection(
                _cyritiaLogger,
                this,
                _cache,
                _orderDataStructureDataSource
            );
        }

        public NotificationRequestSelection Create(Delivery parent, Model.Order.NotificationRequestSelection model = null)
        {
            return new NotificationRequestSelection(
                 _cyritiaLogger,
                 this,
                 _cache,
                 _orderDataStructureDataSource,
                 parent,
                 model
             );
        }

        /// <summary>
        /// Throws ArgumentException for any trigger other than a status, damage type, POD type, ETA
        /// or query set change.
        /// </summary>
        public NotificationRequestSelection Create(Delivery parent, Model.Tables.NOG_NotificationTrigger trigger, int id)
        {
            return new NotificationRequestSelection(
                _cyritiaLogger,
                this,
                _cache,
                _orderDataStructureDataSource,
                parent,
                trigger,
                id
            );
        }
    }
}
