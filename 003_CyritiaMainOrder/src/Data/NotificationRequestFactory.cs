/*
 * Creates NotificationRequest objects and gives each one this factory, the helper factories, the
 * message group source, the logger and the cache. The factories arrive wrapped in Lazy, and Create
 * reads their .Value, so each factory is built on the first Create and the same instance is reused
 * afterwards. Both overloads pass the same dependencies in the same order. The second one also
 * passes a parent Delivery and an optional model.
 */
using Cyritia.Main.Common;
using Cyritia.Main.Common.CacheItems.Implementation;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server.Interfaces.Settings.Messages;
using Cyritia.Main.Utility;
using System;

namespace Cyritia.Main.Order.Data
{
    public class NotificationRequestFactory : INotificationRequestFactory
    {
        /// <summary>
        /// Held as Lazy so that building this factory does not build these factories; they are
        /// first resolved inside a Create call.
        /// </summary>
        private readonly Lazy<INotificationRequestSelectionFactory> _notificationRequestSelectionFactory;
        private readonly Lazy<IListBaseFactory> _listBaseFactory;
        private readonly Lazy<INotificationRequestHelperFactory> _notificationRequestHelperFactory;
        private readonly Lazy<IObservableCollectionExFactory> _observableCollectionExFactory;
        /// <summary>
        /// The Implementation and ImplementationV2 namespaces each define an IFilteredListFactory,
        /// and each request receives both, in this order.
        /// </summary>
        private readonly Lazy<Common.CacheItems.Implementation.IFilteredListFactory> _implementationFilteredListFactory;
        private readonly Lazy<Common.CacheItems.ImplementationV2.IFilteredListFactory> _implementationV2FilteredListFactory;
        private readonly IMessageGroup _messageGroupDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly ICache _cache;

        public NotificationRequestFactory(
            Lazy<INotificationRequestSelectionFactory> notificationRequestSelectionFactory,
            Lazy<IListBaseFactory> listBaseFactory,
            Lazy<INotificationRequestHelperFactory> notificationRequestHelperFactory,
            Lazy<IObservableCollectionExFactory> observableCollectionExFactory,
            Lazy<Common.CacheItems.Implementation.IFilteredListFactory> implementationFilteredListFactory,
            Lazy<Common.CacheItems.ImplementationV2.IFilteredListFactory> implementationV2FilteredListFactory,
            IMessageGroup messageGroupDataSource,
            ICyritiaLogger cyritiaLogger,
            ICache cache
        )
        {
            _notificationRequestSelectionFactory = notificationRequestSelectionFactory;
            _listBaseFactory = listBaseFactory;
            _notificationRequestHelperFactory = notificationRequestHelperFactory;
            _observableCollectionExFactory = observableCollectionExFactory;
            _implementationFilteredListFactory = implementationFilteredListFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _messageGroupDataSource = messageGroupDataSource;
            _cyritiaLogger = cyritiaLogger;
            _cache = cache;
        }

        /// <summary>
        /// Creates a request with no parent Delivery and no model.
        /// </summary>
        public NotificationRequest Create()
        {
            return new NotificationRequest(
                this,
                _notificationRequestSelectionFactory.Value,
                _listBaseFactory.Value,
                _notificationRequestHelperFactory.Value,
                _observableCollectionExFactory.Value,
                _implementationFilteredListFactory.Value,
                _implementationV2FilteredListFactory.Value,
                _messageGroupDataSource,
                _cyritiaLogger,
                _cache
            );
        }

        /// <summary>
        /// Passes the same dependencies as the parameterless Create, then the parent Delivery and
        /// the model. The model defaults to null and is passed through unchanged.
        /// </summary>
        public NotificationRequest Create(Delivery parent, Model.Order.NotificationRequest model = null)
        {
            return new NotificationRequest(
                this,
                _notificationRequestSelectionFactory.Value,
                _listBaseFactory.Value,
                _notificationRequestHelperFactory.Value,
                _observableCollectionExFactory.Value,
                _implementationFilteredListFactory.Value,
                _implementationV2FilteredListFactory.Value,
                _messageGroupDataSource,
                _cyritiaLogger,
                _cache,
                parent,
                model
            );
        }
    }
}
