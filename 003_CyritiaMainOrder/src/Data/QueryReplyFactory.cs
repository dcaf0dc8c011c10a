/*
 * Builds QueryReply instances and passes each one this factory plus the notification factory,
 * order data source, logger and cache it was built with. The notification factory sits behind
 * Lazy, so building this factory does not resolve it. It is resolved on the first Create call, and
 * every later reply gets that same instance.
 */
using System;
using Cyritia.Main.Common;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Order.Data;
using Cyritia.Main.Order.DispatchV2.Notification;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Utility;
using QueryReplyModel = Cyritia.Main.Model.Order.QueryReply;

namespace Cyritia.Main.Order.Data {
		public class QueryReplyFactory : IQueryReplyFactory {

		        private readonly Lazy<IQuerySetNotificationFactory> _querySetNotificationFactory;
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public QueryReplyFactory(Lazy<IQuerySetNotificationFactory> querySetNotificationFactory, IOrderDataStructure orderDataStructureDataSource, ICyritiaLogger cyritiaLogger, ICache cache)
        {
            _querySetNotificationFactory = querySetNotificationFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        /// <summary>
        /// Builds a reply with no parent Delivery and no model.
        /// </summary>
        public QueryReply Create() {
				        return new QueryReply(
                (IQueryReplyFactory)this,
                _querySetNotificationFactory.Value,
                _orderDataStructureDataSource,
                _cyritiaLogger,
                _cache);
		}

        /// <summary>
        /// Takes the same dependencies as Create() plus the parent Delivery; when no model is
        /// given, null is passed on.
        /// </summary>
        public QueryReply Create(Delivery parent, QueryReplyModel model = null)
        {
            return new QueryReply(
                (IQueryReplyFactory)this,
                _querySetNotificationFactory.Value,
                _orderDataStructureDataSource,
                _cyritiaLogger,
                _cache,
                parent,
                model);
        }
	}
}
