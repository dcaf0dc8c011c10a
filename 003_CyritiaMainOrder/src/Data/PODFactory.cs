using System;
using Cyritia.Main.Order.Lists;
using Cyritia.Main.Server;
using Cyritia.Main.Model.Order;
using Cyritia.Main.Utility;
using Cyritia.Main.Server.Interfaces.Orders;
using Cyritia.Main.Order.DispatchV2.Action;
using Cyritia.Main.Model;
using Cyritia.Main.Common;
using Cyritia.Main.Common.FileStorage;
using Cyritia.Main.Common.CacheItems.ImplementationV2;
using Cyritia.Main.FileStorage.Retriever.Core;
using Cyritia.Main.Order.DispatchV2.Notification;

namespace Cyritia.Main.Order.Data
{
    /// <summary>
    /// Represents a factory for creating POD instances.
    /// </summary>
    public class PODFactory : IPODFactory
    {
        /// <summary>
        /// Most dependencies are held as Lazy so that constructing this factory does not resolve
        /// them. This keeps the factory cheap to build and lets it be wired into the container
        /// alongside services that themselves depend on it, such as the delivery factory.
        /// </summary>
        private readonly Lazy<IPackagePODListFactory> _packagePODListFactory;
        private readonly Lazy<IProofOfDeliveryAttachmentListFactory> _proofOfDeliveryAttachmentListFactory;
        private readonly Lazy<IProofOfDeliveryAttachmentFactory> _proofOfDeliveryAttachmentFactory;
        private readonly Lazy<IFilteredListFactory> _implementationV2FilteredListFactory;
        private readonly Lazy<IPODNotificationFactory> _pODNotificationFactory;
        private readonly Lazy<IDeliveryFactory> _dataOrderDeliveryFactory;
        /// <summary>
        /// The order data source, logger, file storage and cache are taken directly rather than
        /// lazily. They are resolved when the factory is constructed, and the same instances are
        /// shared by every POD it creates.
        /// </summary>
        private readonly IOrderDataStructure _orderDataStructureDataSource;
        private readonly ICyritiaLogger _cyritiaLogger;
        private readonly Lazy<ISystemUser> _systemUser;
        private readonly Lazy< IShipmentAction> _shipmentAction;
        private readonly IFileStorageWrapper _fileStorage;
        private readonly ICache _cache;

        /// <summary>
        /// Initializes a new instance of the PODFactory class.
        /// </summary>
        /// <param name="packagePODListFactory">The factory for creating PackagePODS instances.</param>
        /// <param name="proofOfDeliveryAttachmentListFactory">The factory for creating ProofOfDeliveryAttachments instances.</param>
        /// <param name="proofOfDeliveryAttachmentFactory">The factory for creating ProofOfDeliveryAttachment instances.</param>
        /// <param name="implementationV2FilteredListFactory">The factory for creating filtered lists.</param>
        /// <param name="dataOrderDeliveryFactory">The factory for creating Delivery instances.</param>
        /// <param name="orderDataStructureDataSource">The data source for order data structure.</param>
        public PODFactory(
            Lazy<IPackagePODListFactory> packagePODListFactory,
            Lazy<IProofOfDeliveryAttachmentListFactory> proofOfDeliveryAttachmentListFactory,
            Lazy<IProofOfDeliveryAttachmentFactory> proofOfDeliveryAttachmentFactory,
            Lazy<IFilteredListFactory> implementationV2FilteredListFactory,
            Lazy<IPODNotificationFactory> pODNotificationFactory,
            Lazy<IDeliveryFactory> dataOrderDeliveryFactory,
            IOrderDataStructure orderDataStructureDataSource,
            ICyritiaLogger cyritiaLogger,
            Lazy<ISystemUser> systemUser,
            Lazy<IShipmentAction> shipmentAction,
            IFileStorageWrapper fileStorage,
            ICache cache)
        {
            // All twelve dependencies are stored without null checks. A null argument only
            // surfaces later, when Create dereferences it or a POD uses it.
            _packagePODListFactory = packagePODListFactory;
            _proofOfDeliveryAttachmentListFactory = proofOfDeliveryAttachmentListFactory;
            _proofOfDeliveryAttachmentFactory = proofOfDeliveryAttachmentFactory;
            _implementationV2FilteredListFactory = implementationV2FilteredListFactory;
            _pODNotificationFactory = pODNotificationFactory;
            _dataOrderDeliveryFactory = dataOrderDeliveryFactory;
            _orderDataStructureDataSource = orderDataStructureDataSource;
            _cyritiaLogger = cyritiaLogger;
            _systemUser = systemUser;
            _shipmentAction = shipmentAction;
            _fileStorage = fileStorage;
            _cache = cache;
        }

        /// <summary>
        /// Creates a new instance of the POD class.
        /// </summary>
        /// <returns>A new instance of the POD class.</returns>

        public POD Create()
        {
            // Each call reads .Value on every Lazy field, so the first Create resolves all the
            // lazily held factories and services at once; later calls reuse the same resolved
            // instances. The factory passes itself as the fifth argument, so every POD it builds
            // can create further POD records through this same factory.
            return new POD(_packagePODListFactory.Value, _proofOfDeliveryAttachmentListFactory.Value, _proofOfDeliveryAttachmentFactory.Value, _implementationV2FilteredListFactory.Value, this,_pODNotificationFactory.Value,
                 _dataOrderDeliveryFactory.Value, _orderDataStructureDataSource, _cyritiaLogger, _systemUser.Value, _shipmentAction.Value, _fileStorage, _cache);
        }

        /// <summary>
        /// Creates a new instance of the POD class with the specified parameters.
        /// </summary>
        /// <param name="parent">The parent Delivery object.</param>
        /// <param name="model">The ProofOfDelivery model.</param>
        /// <returns>A new instance of the POD class.</returns>

        public POD Create(Delivery parent, ProofOfDelivery model = null)
        {
            // Same argument order as the parameterless overload, with the delivery and optional
            // stored model appended last. When model is omitted, null reaches the POD constructor,
            // so the record is tied to the delivery but not filled from stored data. Keep both
            // overloads in step if the POD constructor signature changes.
            return new POD(_packagePODListFactory.Value, _proofOfDeliveryAttachmentListFactory.Value, _proofOfDeliveryAttachmentFactory.Value, _implementationV2FilteredListFactory.Value, this,_pODNotificationFactory.Value,
                 _dataOrderDeliveryFactory.Value, _orderDataStructureDataSource, _cyritiaLogger, _systemUser.Value, _shipmentAction.Value, _fileStorage, _cache,
                    parent, model);
        }
    }
}
